namespace Ixledor.Dramevio.Lib.Settings.Integrations
{
    /// <summary>
    /// Enumerates the different types of media sources Cube19 data files can be linked to.
    /// </summary>
    public enum Cube19MediaSource
    {
        /// <summary>
        /// MostRecent is 0, so the default link is to the most recent media source.
        /// </summary>
        MostRecent = 0,
        First =1
    }
}
