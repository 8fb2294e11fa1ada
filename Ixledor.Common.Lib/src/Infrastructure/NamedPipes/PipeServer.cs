using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Threading.Tasks;
using Ixledor.Common.Lib.Infrastructure.Logging;

namespace Ixledor.Common.Lib.Infrastructure.NamedPipes
{
    /// <summary>
    /// Named pipe server: each client that connects gets its own pipe instance, and every message it
    /// writes (a length-prefixed UTF-8 string, as <see cref="PipeClient"/> writes it) is raised as
    /// <see cref="MessageReceivedEvent"/>.
    /// </summary>
    public class PipeServer : ICommunicationServer
    {
        private readonly string _pipeName;
        private readonly ConcurrentDictionary<string, NamedPipeServerStream> _clients = new ConcurrentDictionary<string, NamedPipeServerStream>();
        private NamedPipeServerStream _listeningStream;
        private bool _isStopping;

        public PipeServer(string pipeName)
        {
            _pipeName = pipeName;
        }

        public event EventHandler<MessageReceivedEventArgs> MessageReceivedEvent;

        public event EventHandler<ClientEventArgs> ClientConnectedEvent;

        public event EventHandler<ClientEventArgs> ClientDisconnectedEvent;

        public IEnumerable<string> ClientIdList => _clients.Keys;

        public string ServerId { get; private set; }

        public bool Start()
        {
            if (ServerId != null)
            {
                return true;
            }

            _isStopping = false;
            ServerId = Guid.NewGuid().ToString();
            ListenForNextClient();
            return true;
        }

        public void Stop()
        {
            _isStopping = true;
            ServerId = null;

            _listeningStream?.Dispose();
            _listeningStream = null;

            foreach (var clientId in _clients.Keys)
            {
                if (_clients.TryRemove(clientId, out var stream))
                {
                    stream.Dispose();
                }
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private void ListenForNextClient()
        {
            var stream = new NamedPipeServerStream(_pipeName, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
            _listeningStream = stream;

            Task.Factory.FromAsync(stream.BeginWaitForConnection, stream.EndWaitForConnection, null).ContinueWith(connection =>
            {
                if (connection.IsFaulted || _isStopping)
                {
                    stream.Dispose();
                    return;
                }

                // The next client gets a fresh pipe instance while this one is read.
                ListenForNextClient();
                ReadMessages(stream);
            });
        }

        private void ReadMessages(NamedPipeServerStream stream)
        {
            var clientId = Guid.NewGuid().ToString();
            _clients[clientId] = stream;
            ClientConnectedEvent?.Invoke(this, new ClientEventArgs { ClientId = clientId });

            try
            {
                using (var reader = new BinaryReader(stream))
                {
                    while (!_isStopping)
                    {
                        var message = reader.ReadString();
                        MessageReceivedEvent?.Invoke(this, new MessageReceivedEventArgs { Message = message });
                    }
                }
            }
            catch (EndOfStreamException)
            {
                // The client closed its end of the pipe.
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                if (!_isStopping)
                {
                    Log.Exception(e);
                }
            }
            finally
            {
                _clients.TryRemove(clientId, out _);
                stream.Dispose();
                ClientDisconnectedEvent?.Invoke(this, new ClientEventArgs { ClientId = clientId });
            }
        }
    }
}
