namespace Ixledor.Dramevio.Lib.NamedPipes
{
    /// <summary>
    /// Target named pipe.
    /// </summary>
    public enum DramevioNamedPipeTarget
    {
        /// <summary>
        /// ITris target.
        /// </summary>
        Dramevio,

        /// <summary>
        /// ITris Launcher target.
        /// </summary>
        DramevioLauncher,
        DramevioManagementUtility = 2
    }
}
