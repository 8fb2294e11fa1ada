// Stand-in for the licensing API (not the vendor's service) that IxledorApiClientManager calls at
// the app setting IxledorApiUrl: it serves on 127.0.0.1 and refuses every request with HTTP 401,
// as a stand-in for a licence server must, so it never answers a customer status, a licence or a
// download address.
using System;
using System.Net;
using Loopback.StandIn;

namespace LicensingApi.StandIn
{
    public sealed class LicensingApiStandIn : IDisposable
    {
        private readonly LoopbackListener _listener = new LoopbackListener(Refuse);

        /// <summary>
        /// Serving on a free port of 127.0.0.1.
        /// </summary>
        public int Port => _listener.Port;

        /// <summary>
        /// The address for the app setting IxledorApiUrl.
        /// </summary>
        public string Url => $"http://127.0.0.1:{Port}/";

        public void Dispose() => _listener.Dispose();

        private static void Refuse(HttpListenerContext context)
        {
            context.Response.StatusCode = (int)HttpStatusCode.Unauthorized;
            context.Response.Close();
        }
    }
}
