using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums.Customer;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Licensing;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Settings.BusinessLogic
{
    public interface IGlobalSettingManager
    {
            IDramevioLicenseMetadata DramevioLicenseMetadata { get; }
        ICollection<DramevioApiPermissionGroup> GetDramevioApiPermissionGroups();
        /// <summary>
        /// Count is the sum of the associated available licenses....
        /// </summary>
        int ActiveLicenseCount(DramevioProductId dramevioProductId);
        IGlobalSettingDefaults Defaults { get; }
        IGlobalSettingData Data { get; }
        IGlobalSettingEmail Email { get; }
        IBinaryDataHelper BinaryDataHelper { get; }
        /// <summary>
        /// This is the GUID that uniquely identifies this installed instance of an database at an end user's site.
        /// </summary>
        Guid DatabaseInstanceGuid { get; set; }
        void UpdateCloudData(ICredential credential);
        IGlobalSettingPersonalData PersonalData { get; }
        LicenseState LicenseState { get; }
        /// <summary>
        /// Returns the transient GlobalSettings.UpdateInProgress - hence does not refer to the DataProvider...
        /// </summary>
        bool IsUpdateInProgress { get; }
        DateTime? ApplicationLockDateTime { get; set; }
        double TimeZoneMinutesDifference { get; }
        string ApplicationLockedMessage { get; set; }
        /// <summary>
        /// Establishes whether the application is hosted in the vendor's hosted environment or on customer premises
        /// </summary>
        HostingEnvironmentType HostingEnvironmentType { get; set; }
        IGlobalSettingGeneral General { get; }
        void SetApplicationDataManager(IApplicationDataManager applicationDataManager);
        /// <summary>
        /// These are plain in-memory flags, not backed by any setting, and they are never
        /// persisted.
        /// </summary>
        bool IsUsingCompliance { get; set; }
        IGlobalSettingIdAssignment IdAssignment { get; }
        IUserProxy UserProxy { get; set; }
        IGlobalSettingContact Contact { get; }
        /// <summary>
        /// Commits, or saves, all the items in the list.
        /// </summary>
        /// <param name="removeWorkSpace"></param>
        /// <returns></returns>
        bool CommitAll(bool removeWorkSpace = true);
        /// <summary>
        /// Commits a setting (updates the DB)
        /// </summary>
        /// <param name="settingId">Setting id</param>
        bool CommitSetting(int settingId);
        IDramevioLicenseData DramevioLicenseData { get; }
        /// <summary>
        /// This is the GUID that uniquely identifies this company.
        /// </summary>
        Guid CompanyGuid { get; set; }
        string DramevioVersionNumber { get; }
}
}
