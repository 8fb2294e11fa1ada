using System.Security.AccessControl;
using Ixledor.Dramevio.Common.NamedPipes.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.NamedPipes.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure.NamedPipes;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.BusinessObjects.NamedPipes;
using Ixledor.Dramevio.Lib.NamedPipes;

namespace Ixledor.Dramevio.Common.NamedPipes.Lib.BusinessLogic
{
    public class DramevioNamedPipeServer : PipeServer, IDramevioNamedPipeServer
    {
        #region Events

        /// <summary>
        /// Occurs when [new email].
        /// </summary>
        public event NewEmailDelegate NewEmail;

        /// <summary>
        /// Occurs when [login progress message].
        /// </summary>
        public event LoginProgressMessageDelegate LoginProgressMessage;

        /// <summary>
        /// Occurs when [application command].
        /// </summary>
        public event ApplicationCommandDelegate ApplicationCommand;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DramevioNamedPipeServer"/> class.
        /// </summary>
        /// <param name="pipeTarget">The pipe target.</param>
        /// <param name="userName">Name of the user.</param>
        /// <param name="autoStart">if set to <c>true</c> [auto start].</param>
        public DramevioNamedPipeServer(DramevioNamedPipeTarget pipeTarget, string userName, bool autoStart = true)
            : base(DramevioNamedPipeHelper.GetPipeNameForPipeTarget(pipeTarget) + userName)
        {
            // Subscribed before Start so no message arriving right after the pipe opens is missed.
            MessageReceivedEvent += OnServerMessageReceivedEvent;
                if (autoStart)
                    Start();
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="DramevioNamedPipeServer"/> class.
        /// </summary>
        ~DramevioNamedPipeServer()
        {
            // The finalizer calls Dispose so the pipe is released even when the owner never
            // disposes the server.
            Dispose();
        }
        #endregion
        #region Methods

        /// <summary>
        /// Called when [server message received event].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MessageReceivedEventArgs"/> instance containing the event data.</param>
        private void OnServerMessageReceivedEvent(object sender, MessageReceivedEventArgs e)
        {
            // The message is read twice: first as the base type only to learn the notification
            // type, then again as the concrete type.
            BaseDramevioIpcNotification notification = JsonConvertHelper.Deserialise<BaseDramevioIpcNotification>(e.Message, false);

            // Notification types without a case are silently ignored.
            switch (notification.NotificationType)
            {
                case DramevioIpcNotificationType.NewEmail:
                    {
                        // The whole notification object is passed on, while the other two cases
                        // pass only one field.
                        NewEmailIpcNotification emailNotification = JsonConvertHelper.Deserialise<NewEmailIpcNotification>(e.Message, false);
                        // Each handler is checked for null because no listener may be attached;
                        // with none, the message is dropped.
                        if (NewEmail != null)
                            NewEmail(emailNotification);

                        break;
                    }
                case DramevioIpcNotificationType.LoginProgress:
                    {
                        LoginProgressIpcNotification loginNotification = JsonConvertHelper.Deserialise<LoginProgressIpcNotification>(e.Message, false);
                        if (LoginProgressMessage != null)
                            LoginProgressMessage(loginNotification.Message);

                        break;
                    }
                case DramevioIpcNotificationType.ApplicationCommand:
                    {
                        ApplicationCommandIpcNotification applicationCommandNotification = JsonConvertHelper.Deserialise<ApplicationCommandIpcNotification>(e.Message, false);
                        if (ApplicationCommand != null)
                            ApplicationCommand(applicationCommandNotification.Command);

                        break;
                    }
            }
        }
        #endregion
    }
}
