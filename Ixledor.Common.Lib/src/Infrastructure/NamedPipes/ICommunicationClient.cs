using System;
using System.Threading.Tasks;

namespace Ixledor.Common.Lib.Infrastructure.NamedPipes
{
    /// <summary>
    /// Provies named pipe client communication.
    /// </summary>
    /// <seealso cref="ICommunication" />
    public interface ICommunicationClient : ICommunication, IDisposable
    {
        /// <summary>
        /// Gets a value indicating whether this instance is connected.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is connected; otherwise, <c>false</c>.
        /// </value>
        bool IsConnected { get; }

        /// <summary>
        /// Sends a message to the server and waits for a response.
        /// </summary>
        /// <param name="message"></param>
        /// <returns>TaskResult that contains the response or null if no response or there was an error. Will contain whether the method was successful or not and has the response.</returns>
        Task<TaskResult> SendMessage(string message);
    }
}
