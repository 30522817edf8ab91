namespace CyleDor.Properties
{
    /// <summary>
    /// The launcher's own resources. The encrypted message payloads are not part of this source,
    /// so each of the 34 is empty and every message reads as an empty string.
    /// </summary>
    internal class Resources
    {
        internal static byte[][] MessagePayloads
        {
            get
            {
                byte[][] payloads = new byte[34][];
                for (int i = 0; i < payloads.Length; i++)
                {
                    payloads[i] = new byte[0];
                }
                return payloads;
            }
        }

        /// <summary>
        /// Format of the server name shown on the notice window.
        /// </summary>
        internal static string ServerName
        {
            get { return "{0}"; }
        }
    }
}
