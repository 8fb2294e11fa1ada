namespace Ixledor.Dramevio.Interfaces.Settings
{
    public interface IUserLocalSettings
    {
            /// <summary>
        /// Updates the Profile Image file path for the given user (on this computer).
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="filePath"></param>
        /// <returns>True if this needs to be saved</returns>
        bool UpdateUserProfileImagePath(int userId, string filePath);
        string OutlookSignatureFolder { get; set; }
        string OutlookSignature { get; set; }
        /// <summary>
        /// (Remove later) - used to serialize in user settings ; however we've moved them to lc.dat
        /// </summary>
        bool SavePassword { get; set; }
}
}
