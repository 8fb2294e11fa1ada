using System;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading.Tasks;

namespace Ixledor.Common.Lib.Infrastructure.NamedPipes
{
    /// <summary>
    /// Named pipe client of a <see cref="PipeServer"/> on this machine: each message is written as a
    /// length-prefixed UTF-8 string.
    /// </summary>
    public class PipeClient : ICommunicationClient
    {
        private const int ConnectTimeoutMilliseconds = 2000;

        private readonly string _pipeName;
        private readonly object _writeLock = new object();
        private NamedPipeClientStream _stream;
        private BinaryWriter _writer;

        public PipeClient(string pipeName)
        {
            _pipeName = pipeName;
        }

        public bool IsConnected => _stream != null && _stream.IsConnected;

        public bool Start()
        {
            if (IsConnected)
            {
                return true;
            }

            Stop();

            var stream = new NamedPipeClientStream(".", _pipeName, PipeDirection.InOut, PipeOptions.Asynchronous);
            try
            {
                stream.Connect(ConnectTimeoutMilliseconds);
            }
            catch (Exception e) when (e is TimeoutException || e is IOException)
            {
                // No server is listening on the pipe.
                stream.Dispose();
                return false;
            }

            _stream = stream;
            _writer = new BinaryWriter(stream, Encoding.UTF8, true);
            return true;
        }

        public void Stop()
        {
            _writer?.Dispose();
            _writer = null;
            _stream?.Dispose();
            _stream = null;
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// The server sends no reply, so a successful result carries no response.
        /// </summary>
        public Task<TaskResult> SendMessage(string message)
        {
            if (!IsConnected)
            {
                return Task.FromResult(new TaskResult { IsSuccess = false, ErrorMessage = $"The pipe {_pipeName} is not connected." });
            }

            try
            {
                lock (_writeLock)
                {
                    _writer.Write(message);
                    _writer.Flush();
                }

                return Task.FromResult(new TaskResult { IsSuccess = true });
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                return Task.FromResult(new TaskResult { IsSuccess = false, ErrorMessage = e.Message });
            }
        }
    }
}
