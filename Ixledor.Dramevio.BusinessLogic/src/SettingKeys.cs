using Ixledor.Dramevio.Lib.Settings;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// The global setting ids that the licence managers commit.
    /// </summary>
    public static class SettingKeys
    {
        public const int DramevioLicenseData = (int)GlobalSettingId.DramevioLicenseData;
        public const int DramevioLicenseMetadata = (int)GlobalSettingId.DramevioLicenseMetadata;
        public const int HostingEnvironment = (int)GlobalSettingId.HostingEnvironmentType;
    }
}
