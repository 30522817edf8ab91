using System.Net;
using System.Net.Sockets;

namespace CyleDor.Connector
{
    /// <summary>
    /// A game server's IPv4 address and port, as the server information lists them.
    /// </summary>
    public class MJIPv4
    {
        public MJIPv4(string ip, int port)
        {
            IP = ip;
            Port = port;
        }

        public string IP { get; set; }
        public int Port { get; set; }

        public bool isValid()
        {
            IPAddress address;
            return IPAddress.TryParse(IP, out address) && address.AddressFamily == AddressFamily.InterNetwork && Port > 0 && Port <= 65535;
        }
    }
}
