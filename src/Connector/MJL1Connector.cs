using System.Diagnostics;

namespace CyleDor.Connector
{
    /// <summary>
    /// Connects the game client to the server address the player chose.
    /// </summary>
    public class MJL1Connector
    {
        /// <summary>
        /// How many clients may run at once.
        /// </summary>
        public const int MAXCLIENT = 2;

        public MJIPv4 IPv4 { get; set; }

        /// <summary>
        /// How the client at path starts: from the client's folder, with the address and port as
        /// its arguments. Null when the address is not a valid IPv4 address and port.
        /// </summary>
        public ProcessStartInfo createStartInfo(string path)
        {
            if (!IPv4.isValid())
            {
                return null;
            }
            ProcessStartInfo info = new ProcessStartInfo(path, IPv4.IP + " " + IPv4.Port);
            info.WorkingDirectory = MJL1Path.GetPath();
            return info;
        }
    }
}
