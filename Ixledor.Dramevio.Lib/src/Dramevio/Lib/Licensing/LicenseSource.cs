namespace Ixledor.Dramevio.Lib.Licensing
{
    /// <summary>
    /// Enumerates the locations where license data is stored.
    /// </summary>
    public enum LicenseSource
    {
        /// <summary>
        /// Values are fixed so a stored source still reads back the same.
        /// </summary>
        IxledorApi = 0,
        File = 1,
        FileUpload = File
    }
}
