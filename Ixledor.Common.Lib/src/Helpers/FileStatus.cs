namespace Ixledor.Common.Lib.Helpers
{
    /// <summary>
    /// The file status enum.
    /// </summary>
    public enum FileStatus
    {
        /// <summary>
        /// Outcome codes for a file operation, where Ok is the only success value.
        /// </summary>
        Ok,
        IsOpen,
        FileMissing,
        FileExists,
        OperationFailed,
        DirectoryNotFound,
        AccessRestricted,
        FileIsOpen = IsOpen
    }
}
