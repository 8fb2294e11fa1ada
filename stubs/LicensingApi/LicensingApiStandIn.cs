// Stand-in for the licensing API (not the vendor's service) that IxledorApiClientManager calls at
// the app setting IxledorApiUrl: it serves on 127.0.0.1 and refuses every request with HTTP 401,
// as a stand-in for a licence server must, so it never answers a customer status, a licence or a
// download address.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace LicensingApi.StandIn
{
    public sealed class LicensingApiStandIn : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();

        /// <summary>
        /// Starts serving on a free port of 127.0.0.1.
        /// </summary>
        public LicensingApiStandIn()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            _listener.Prefixes.Add(Url);
            _listener.Start();
            Task.Run(Serve);
        }

        public int Port { get; }

        /// <summary>
        /// The address for the app setting IxledorApiUrl.
        /// </summary>
        public string Url => $"http://127.0.0.1:{Port}/";

        public void Dispose() => _listener.Close();

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception) when (!_listener.IsListening)
                {
                    return;
                }
                Task.Run(() => Refuse(context));
            }
        }

        private static void Refuse(HttpListenerContext context)
        {
            context.Response.StatusCode = (int)HttpStatusCode.Unauthorized;
            context.Response.Close();
        }
    }
}
