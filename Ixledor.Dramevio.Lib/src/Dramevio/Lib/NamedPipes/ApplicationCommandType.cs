namespace Ixledor.Dramevio.Lib.NamedPipes {
    /// <summary>
    /// Represents the different types of commands that can be sent to ITris.
    /// </summary>
    public enum ApplicationCommandType {
        /// <summary>
        /// A request to terminate the ITris application.
        /// </summary>
        TerminateApplication,
        DialogClosed = 1
    }
}
