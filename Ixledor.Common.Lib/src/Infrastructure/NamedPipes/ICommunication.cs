using System;

namespace Ixledor.Common.Lib.Infrastructure.NamedPipes
{
    /// <summary>
    /// Provies named pipe server and client communication.
    /// </summary>
    public interface ICommunication : IDisposable
    {
        /// <summary>
        /// Starts named pipe server.
        /// </summary>
        /// <returns>true if started, otherwise false</returns>
        bool Start();

        /// <summary>
        /// Stops named pipe server.
        /// </summary>
        void Stop();
    }
}
