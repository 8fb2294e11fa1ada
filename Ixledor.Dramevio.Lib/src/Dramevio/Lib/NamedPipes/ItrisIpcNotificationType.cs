namespace Ixledor.Dramevio.Lib.NamedPipes
{
    /// <summary>
    /// Different types of internal process communication (IPC) notifications which can be sent between ITris assemblies.
    /// </summary>
    public enum DramevioIpcNotificationType
    {
        /// <summary>
        /// Indicates that a new email has been received.
        /// </summary>
        NewEmailRecieved,

        /// <summary>
        /// Indicates that a progress message has been received.
        /// </summary>
        LoginProgressMessageRecieved,

        /// <summary>
        /// Indicates that an application command has been received.
        /// </summary>
        ApplicationCommandRecieved,
        NewEmail = NewEmailRecieved,
        LoginProgress = LoginProgressMessageRecieved,
        LoginProcessProgressUpdate = LoginProgressMessageRecieved,
        ApplicationCommand = ApplicationCommandRecieved
    }
}
