namespace Ixledor.Dramevio.Lib.Licensing
{
    /// <summary>
    /// Enumerates the different states the license can be in.
    /// </summary>
    public enum LicenseState
    {
        /// <summary>
        /// Zero is IsValid, so a default or unset value reads as valid.
        /// </summary>
        IsValid = 0,
        NoData = 1,
        IsCorrupt = 2,
        Unknown = 3,
        Verified = 4,
        Unverified = 5,
        ExistingLicenseFileRemoved = 6,
        NoSuchLicenseFile = 7
    }
}
