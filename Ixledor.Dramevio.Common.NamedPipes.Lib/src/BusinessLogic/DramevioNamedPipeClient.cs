/*
 * Sends notifications over a named pipe to a target application, using a pipe name built from the
 * target and a user name. Each send method first calls Start, which connects only if no connection
 * exists yet. It then serialises a notification object to JSON and writes it through the wrapped
 * PipeClient. Dispose, called directly or from the finaliser, stops the client once. After that,
 * Start refuses to reconnect, so every send returns false.
 */
using System;

using Ixledor.Common.Lib.Infrastructure.NamedPipes;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.BusinessObjects.NamedPipes;
using Ixledor.Dramevio.Common.NamedPipes.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.NamedPipes.BusinessObjects;
using Ixledor.Dramevio.Lib.NamedPipes;

namespace Ixledor.Dramevio.Common.NamedPipes.Lib.BusinessLogic
{
    public class DramevioNamedPipeClient : IDramevioNamedPipeClient, ICommunication, IDisposable
    {
        #region Members

        private readonly PipeClient _pipeClient;
        private bool _isDisposed;

        #endregion

        #region Properties

        /// <summary>
        /// Start checks this to skip reconnecting when the client is already connected.
        /// </summary>
        public bool IsStarted => _pipeClient == null || _pipeClient.IsConnected;

        #endregion

        #region Constructors

        /// <summary>
        /// Named pipe client constructor
        /// </summary>
        /// <param name="pipeTarget">The operating application to listen to for named pipe connections</param>
        /// <param name="userName">The XPerson userName</param>
        /// <param name="autoStart">Whether to automatically listen for the target connection. Default is true</param>
        public DramevioNamedPipeClient(DramevioNamedPipeTarget pipeTarget, string userName, bool autoStart = true)
        {
            // The user name is appended with no separator, so different users of the same target
            // get separate pipe names.
            string pipeName = DramevioNamedPipeHelper.GetPipeNameForPipeTarget(pipeTarget) + userName;

            // Client
            this._pipeClient = new PipeClient(pipeName);

            // With autoStart false, the connection is deferred until Start or the first send call.
            if (autoStart) Start();
        }

        #endregion

        /// <summary>
        /// Stops the pipe even when the owner never calls Dispose.
        /// </summary>
        ~DramevioNamedPipeClient()
        {
            Dispose();
        }

        #region Implementation of IDisposable
        
        public void Dispose()
        {
            // A repeated Dispose returns here without calling Stop a second time.
            if (_isDisposed)
                return;

            // Ensure the client is stopped
            Stop();

            // The flag is set only after Stop returns. SuppressFinalize then keeps the finaliser
            // from running Dispose again.
            _isDisposed = true;
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Implementation of ICommunication
        /// <summary>
        /// http://www.codeproject.com/Questions/772823/Proper-way-to-check-the-status-in-a-pipe-connectio
        /// 
        /// http://stackoverflow.com/questions/821431/c-sharp-named-pipes-reconnection
        /// 
        /// </summary>
        public bool Start()
        {
            // A disposed client never reconnects, so all send methods fail from this point on.
            if (_isDisposed)
                return false;

            if (IsStarted) return true;

            // Start named pipe client
            _pipeClient.Start();

            // The result reflects whether the pipe actually connected, not merely that a start was
            // attempted.
            return IsStarted;
        }

        public void Stop()
        {
            _pipeClient.Stop();
        }
        #endregion

        #region Implementation of IDramevioNamedPipeClient
        public bool SendNewEmailNotification(INewEmailIpcNotification newEmailIpcNotification)
        {
            // True means the message was handed to SendMessage, not that the server received it.
            if (Start())
            {
                // Null properties are left out of the JSON payload.
                string concatenatedMessage = JsonConvertHelper.Serialise(newEmailIpcNotification, removeNullProperties: true);
                _pipeClient.SendMessage(concatenatedMessage);
                return true;
            }

            return false; // Sending failed, likely due to disconnection.
        }

        public bool SendLoginProgressMessage(string message)
        {
            if (Start())
            {
                // Unlike the email case, the notification object is built here from a plain string
                // and tagged with its notification type.
                var loginNotification = new LoginProgressIpcNotification()
                {
                    Message = message,
                    NotificationType = DramevioIpcNotificationType.LoginProcessProgressUpdate
                };

                string concatenatedMessage = JsonConvertHelper.Serialise(loginNotification, removeNullProperties: true);
                _pipeClient.SendMessage(concatenatedMessage);
                return true;
            }

            return false; // Sending failed, likely due to disconnection.
        }

        public bool SendApplicationCommand(ApplicationCommandType command)
        {
            if (Start())
            {
                // The command travels in a notification tagged ApplicationCommand, sent the same
                // way as the other two.
                var applicationCommandNotification = new ApplicationCommandIpcNotification()
                {
                    NotificationType = DramevioIpcNotificationType.ApplicationCommand,
                    Command = command
                };

                string concatenatedMessage = JsonConvertHelper.Serialise(applicationCommandNotification, removeNullProperties: true);
                _pipeClient.SendMessage(concatenatedMessage);
                return true;
            }

            return false; // Sending failed, likely due to disconnection.
        }
        #endregion
    }
}
