using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Ixledor.Common.Lib.Helpers
{
    /// <summary>
    /// Addresses of this machine.
    /// </summary>
    public static class IpHelper
    {
        /// <summary>
        /// The first IPv4 address of this machine's host name, or null when it has none.
        /// </summary>
        public static string GetLocalIpAddress()
        {
            var addresses = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
            return addresses.FirstOrDefault(address => address.AddressFamily == AddressFamily.InterNetwork)?.ToString();
        }
    }
}
