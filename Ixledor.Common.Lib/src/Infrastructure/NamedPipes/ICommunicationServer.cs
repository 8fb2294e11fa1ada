using System;
using System.Collections.Generic;

namespace Ixledor.Common.Lib.Infrastructure.NamedPipes
{
    /// <summary>
    /// Named pipe server that raises events for messages received, clients connecting and clients
    /// disconnecting.
    /// </summary>
    public interface ICommunicationServer : ICommunication, IDisposable
    {
        event EventHandler<MessageReceivedEventArgs> MessageReceivedEvent;

        event EventHandler<ClientEventArgs> ClientConnectedEvent;

        event EventHandler<ClientEventArgs> ClientDisconnectedEvent;

        /// <summary>
        /// Gets a list of currently connected client identifiers.
        /// </summary>
        /// <value>
        /// The client identifier list.
        /// </value>
        IEnumerable<string> ClientIdList { get; }

        /// <summary>
        /// Gets the identifier for the instance. Unset until the server has been started.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        string ServerId { get; }
    }
}
