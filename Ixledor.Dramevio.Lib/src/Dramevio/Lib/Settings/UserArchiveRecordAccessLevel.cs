namespace Ixledor.Dramevio.Lib.Settings
{
    /// <summary>
    /// Zero grants the most access, so a default value gives archive and restore.
    /// </summary>
    public enum UserArchiveRecordAccessLevel
    {
        /// <summary>
        /// User can select to archive a record and can select to remove records from the 
        /// archived set from the Archive screen.
        /// </summary>
        ArchiveAndRestore = 0,

        /// <summary>
        /// User can select to archive a record, but cannot select to remove records from 
        /// the archived set from the Archive screen.
        /// </summary>
        Archive = 1,

        /// <summary>
        /// User cannot select to archive records or manage archived records.
        /// </summary>
        None = 2,
    }
}
