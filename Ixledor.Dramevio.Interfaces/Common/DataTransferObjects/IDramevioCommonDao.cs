using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IDramevioCommonDao : IDataAccessObject
    {
            IStartupMetaData StartupMetaDataSelect(int userId);
        IUserMetaUpdateValuesSelectDto SelectUserMetaDataUpdate(int userId, bool includeUnViewedItems = false);
        ICollection<IEmailLookupDataSelectDto> SelectEmailLookupData(string emailAddresses, string excludedDomainNames, bool includeDomainLookup);
        bool BulkArchiveRecords(int tableId, string recordIdList, string comment, int modifiedUserId);
        bool BulkMarkForDeleteRecords(int tableId, string recordIdList, string comment, int modifiedUserId);
        ICollection<IRecordGroupDataSelectDto> RecordGroupLinkIdsSelect(int recordGroupId, int tableId, int requiredTableId, string flagIds, byte? flagsOption);
        ICollection<ISubmissionCheckDataSelectDto> LongListExclusionSelect(string applicantRecordIdList, int jobId);
        ICollection<ISubmissionCheckDataSelectDto> ShortListExclusionSelect(string applicantRecordIdList, int jobId);
        bool BulkLongListApplicants(string applicantRecordIdList, int jobId);
        bool BulkShortListApplicants(string applicantRecordIdList, int jobId);
        ICollection<ISubmissionCheckDataSelectDto> CvSubmissionExclusionSelect(string applicantRecordIdList, int jobId);
        bool BulkCvSubmissionApplicants(string applicantRecordIdList, int jobId);
        ICollection<IMarketingDataSelectDto> MarketingCleansedDataSelect(string applicantRecordIdList, string contactRecordIdList, string companyRecordIdList, byte communicationRecordType);
        ICollection<IRecordDeleteRequestCountByTableIdDto> GetRecordDeleteRequestCounts();
        void BulkRecordStatusUpdate(int tableId, string recordIdList, byte recordStatus, int userId);
        ICollection<IBulkEmailData> SelectBasicDataForBulkEmail(int sourceTableId, int sourceRecordId, byte emailExclusionOption);
        ICollection<IRecordHubItemSelectDto> SelectApplicantFavourites(int maxRows);
        ICollection<IRecordHubItemSelectDto> SelectCompanyFavourites(int maxRows);
        ICollection<IRecordHubItemSelectDto> SelectContactFavourites(int maxRows);
        ICollection<IRecordHubItemSelectDto> SelectJobFavourites(int maxRows);
        ICollection<IRecordHubItemSelectDto> SelectPlacementFavourites(int maxRows);
        ICollection<IRecordHubItemSelectDto> SelectApplicantRecentlyOpened();
        ICollection<IRecordHubItemSelectDto> SelectCompanyRecentlyOpened();
        ICollection<IRecordHubItemSelectDto> SelectContactRecentlyOpened();
        ICollection<IRecordHubItemSelectDto> SelectJobRecentlyOpened();
        ICollection<IRecordHubItemSelectDto> SelectPlacementRecentlyOpened();
        ICollection<IRecordHubItemSelectDto> SelectApplicantRecentlyAdded(int maxRows, int? afterId);
        ICollection<IRecordHubItemSelectDto> SelectCompanyRecentlyAdded(int maxRows, int? afterId);
        ICollection<IRecordHubItemSelectDto> SelectContactRecentlyAdded(int maxRows, int? afterId);
        ICollection<IRecordHubItemSelectDto> SelectJobRecentlyAdded(int maxRows, int? afterId);
        ICollection<IRecordHubItemSelectDto> SelectPlacementRecentlyAdded(int maxRows, int? afterId);
        ICollection<IRecordHubItemSelectDto> SelectApplicantRecommended(int maxRows);
        /// <summary>
        /// When the caller leaves it out, lapsedMonths is 6, and that value is sent on as
        /// LapsedMonths.
        /// </summary>
        ICollection<IRecordHubItemSelectDto> SelectCompanyLapsed(int maxRows, int lapsedMonths = 6);
        /// <summary>
        /// When the caller leaves it out, lapsedMonths is 6, the same as for companies.
        /// </summary>
        ICollection<IRecordHubItemSelectDto> SelectContactLapsed(int maxRows, int lapsedMonths = 6);
        ICollection<IRecordHubItemSelectDto> SelectJobHot(int maxRows);
        ICollection<IRecordHubItemSelectDto> SelectPlacementRecentlyStarted(int maxRows);
        ICollection<IRecordHubItemSelectDto> SelectApplicantValuable(int maxRows);
        ICollection<IRecordHubItemSelectDto> SelectCompanyTrending(int maxRows);
        ICollection<IRecordHubItemSelectDto> SelectContactTrending(int maxRows);
        ICollection<IRecordHubItemSelectDto> SelectJobExpiringSoon(int maxRows);
        ICollection<IRecordHubItemSelectDto> SelectPlacementEndingSoon(int maxRows);
        bool CreateAdminAccount(string password);
        IMainRecordsExistSelectDto GetMainRecordCounts();
        bool VerifyDatabaseConnection();
        ICollection<IMarketingPersonSelectDto> SelectPersonForMarketing(int sourceTableId, string recordIdList);
        ICollection<IMarketingContactSelectDto> SelectContactForMarketing(int sourceTableId, string recordIdList);
        IContactInfoData GetContactInformation(int tableId, int recordId, int userId);
        ICollection<IMainRecordStatusCheckSelectDto> GetPersonStatusCheck(string idList, int userId);
        ICollection<IMainRecordStatusCheckSelectDto> GetCompanyStatusCheck(string idList, int userId);
        ICollection<IMainRecordStatusCheckSelectDto> GetContactStatusCheck(string idList, int userId);
        ICollection<IMainRecordStatusCheckSelectDto> GetJobStatusCheck(string idList, int userId);
        ICollection<IMainRecordStatusCheckSelectDto> GetPlacementStatusCheck(string idList, int userId);
        ICollection<IPersonCvMarketingDataSelectDto> GetPersonCvMarketingData(string idList);
        ICollection<IContactCvMarketingDataSelectDto> GetContactCvMarketingData(string idList);
        IAssociatedRecordLinkIds GetAssociatedRecordLinkIds(int tableId, int recordId);
        IActiveWorkDataSelectDto GetActiveWorkData(int userId, string machineName);
        ICollection<IRecordImageDataSelectDto> GetRecordImageData(int tableId, string recordIdList);
        IChildRecordCountDto GetChildRecordCount(int tableId, int recordId);
        DateTime ServerDateTimeSelect();
        ICollection<IDatabaseSizeInfo> GetDatabaseSizeInfo(string databaseName);
        IBulkEmailSendStatistics GetBulkEmailDataStatistics(string recordIdList, int? searchId, string searchFlags, int? recordGroupId, int sourceTableId);
        bool AgentLastRunUpdate();
        int AgentLastRunSelect();
        int DatabaseIdSelect();
        bool RecoveryModelRestore();
        bool TempUserDataDelete();
        bool AccessGroupValidForApplicant(int recordId);
        bool AccessGroupValidForCompany(int recordId);
        ICollection<string> GetStoredProcedures(string prefix);
        /// <summary>
        /// Runs the given text as a plain SQL command with no parameters, so every value in it must
        /// already be part of the string. The result is whatever the base non-query call reports.
        /// </summary>
        bool ExecuteSql(string sql);
        bool AccessGroupValidForContact(int recordId);
        ICollection<IRecordModificationUserCount> SelectRecordModificationAuditCount(DateTime fromDate, DateTime toDate, int? auditType);
        string LoadSearchRecordCounts();
        bool AccessGroupValidForJob(int recordId);
        bool AccessGroupValidForPlacement(int recordId);
        ICollection<IBulkAccessGroupUpdateDto> BulkApplicantAccessGroupUpdate(string recordIdList, int? accessGroupId, bool preview);
        ICollection<IBulkAccessGroupUpdateDto> BulkCompanyAccessGroupUpdate(string recordIdList, int? accessGroupId, bool preview);
        ICollection<IBulkAccessGroupUpdateDto> BulkContactAccessGroupUpdate(string recordIdList, int? accessGroupId, bool preview);
        ICollection<IPersonSelectDto> SelectJobPlacementContactCommunications(int recordId, int tableId, string additionalContactIdList, string additionalPersonIdList, bool includeRecordLinks, int userId);
        bool BulkStatusUpdate(string recordIdList, int tableId, int modifiedUserId, int statusId);
        bool BulkAssigneeUpdate(string recordIdList, int tableId, int modifiedUserId, int ownerUserId, int ownerOptionState, int watcherOptionState, int faoOptionState, string comment);
        ICollection<int> CheckRecordsAreInAccessGroup(int tableId, string idList);
}
}
