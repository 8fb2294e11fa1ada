namespace Ixledor.Itris.Lib.NamedPipes
{
    /// <summary>
    /// Target named pipe.
    /// </summary>
    public enum ItrisNamedPipeTarget
    {
        /// <summary>
        /// ITris target.
        /// </summary>
        Itris,

        /// <summary>
        /// ITris Launcher target.
        /// </summary>
        ItrisLauncher
    }
}
