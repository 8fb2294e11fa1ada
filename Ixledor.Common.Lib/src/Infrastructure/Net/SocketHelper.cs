using System;
using System.Net.Sockets;

namespace Ixledor.Common.Lib.Infrastructure.Net
{
    /// <summary>
    /// Checks that a host answers on a port before a request is sent to it.
    /// </summary>
    public static class SocketHelper
    {
        /// <summary>
        /// True when a TCP connection to the address's host and port opens within the timeout.
        /// </summary>
        public static bool IsAvailable(Uri address, int timeoutSeconds)
        {
            using (var client = new TcpClient())
            {
                try
                {
                    return client.ConnectAsync(address.Host, address.Port).Wait(TimeSpan.FromSeconds(timeoutSeconds)) && client.Connected;
                }
                catch (AggregateException)
                {
                    return false;
                }
            }
        }
    }
}
