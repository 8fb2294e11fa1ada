// Part of the HTTP stand-ins (stubs/WebApi, stubs/LicensingApi), compiled into each: a listener on a
// free port of 127.0.0.1 that hands each request to the stand-in's answer on a task of its own.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Loopback.StandIn
{
    internal sealed class LoopbackListener : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Action<HttpListenerContext> _answer;

        public LoopbackListener(Action<HttpListenerContext> answer)
        {
            _answer = answer;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            _listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
            _listener.Start();
            Task.Run(Serve);
        }

        public int Port { get; }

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
                Task.Run(() => _answer(context));
            }
        }
    }
}
