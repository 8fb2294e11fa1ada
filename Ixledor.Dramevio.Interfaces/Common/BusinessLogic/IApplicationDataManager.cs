using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings;
using Ixledor.Dramevio.Lib.Common;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface IApplicationDataManager
    {
            string OutlookOutgoingFolderPath { get; }
        /// <summary>
        /// Gets the path to a temp folder for use by dramevio 9 applications
        /// </summary>
        string TempFolderPath { get; }
        bool IsCacheAvailable(DramevioTableId tableId, string extendedType = null, int? userId = null);
        IEnumerable<T> DeserialiseItemsFromFile<T>(DramevioTableId tableId, string extendedType = null);
        /// <summary>
        /// Save items to file using the binary data helper.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        void SerialiseItemsToFile<T>(IList<T> itemsToCache, DramevioTableId tableId, string extendedType = null, int? userId = null);
        /// <summary>
        /// Gets the local settings for the current user in the current database.
        /// </summary>
        /// <value>
        /// The local settings for the current user in the current database.
        /// </value>
        IUserLocalSettings UserLocalSettings { get; }
        void SaveUserLocalSettings();
        string OutlookCacheFolderPath { get; }
        string DramevioApplicationFolderPath { get; }
        IMetaTableUpdateManager MetaTableUpdateManager { get; set; }
        /// <summary>
        /// Updates the credentials associated with this manager, to reflect a different database and user
        /// </summary>
        /// <param name="credential"></param>
        void UpdateCredential(ICredential credential);
        /// <summary>
        /// Update the local setting last meta-data updated value.
        /// </summary>
        void UpdateUserLocalSettingLastMetaUpdateDateTime();
        /// <summary>
        /// Gets the global cache image folder path, which is unique to the database instance.
        /// </summary>
        string GlobalCacheApplicantImageFolderPath { get; }
        /// <summary>
        /// Gets the company image cache folder path, which is unique to the database instance.
        /// </summary>
        string GlobalCacheCompanyImageFolderPath { get; }
        string GlobalCacheIntegrationImageFolderPath { get; }
        string GlobalCacheUserCoverImageFolderPath { get; }
        string GlobalCacheCommunityPostImageFolderPath { get; }
        /// <summary>
        /// Gets the full path to the check out folder that resides under the Ixledor Dramevio 9 local application data folder
        /// </summary>
        string DocumentCheckoutFolderPath { get; }
        string DramevioApplicationFilePath { get; }
}
}
