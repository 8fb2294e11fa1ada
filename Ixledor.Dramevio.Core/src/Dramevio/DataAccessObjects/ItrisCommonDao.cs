/*
 * Maps application calls onto named database procedures. Each method builds a list of named input
 * parameters and passes it, with a procedure name and a command type, to one of four inherited
 * helpers: Execute for a set of rows, ExecuteFirst for one mapped row, ExecuteScalar for a single
 * value, and ExecuteNonQuery for commands that report a bool. The second type argument to Execute
 * and ExecuteFirst is the concrete class each row is mapped into, and it is returned behind its
 * interface. The methods keep no state between calls, and any two of them can be called in any
 * order; the only input they share is the signed-in user's id, which some methods read fresh on
 * each call while others take a user id from the caller. Status checks for five record types go
 * through one private helper that differs only by procedure name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Runs common stored procedures through the base data-access helpers. Many of the calls read
    /// the current user id from StaticUserProxy at call time, so a user must be signed in before
    /// they are used.
    /// </summary>
    public class DramevioCommonDao : BaseDataAccessObject<IBasicDataTransferObject, BasicDataTransferObject>, IDramevioCommonDao
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DramevioCommonDao" /> class.
        /// </summary>
        public DramevioCommonDao() : base(null, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DramevioCommonDao" /> class.
        /// </summary>
        /// <param name="proxy">The proxy.</param>
        public DramevioCommonDao(IDataProxy proxy) : base(proxy, null)
        {
        }

        #region Interface Commands

        /// <summary>
        /// Runs the given text as a plain SQL command with no parameters, so every value in it must
        /// already be part of the string. The result is whatever the base non-query call reports.
        /// </summary>
        public bool ExecuteSql(string sql)
        {
            // Passing null for parameters tells the base call there is nothing to bind.
            return ExecuteNonQuery(sql, null, CommandType.Text);
        }

        /// <summary>
        /// Unlike most selects here, the user id comes from the caller and the static user proxy is
        /// not read, so the caller decides whose startup data is loaded.
        /// </summary>
        public IStartupMetaData StartupMetaDataSelect(int userId)
        {
            // The name is spelled userId in lower camel case, while later methods use UserId; keep
            // each spelling as it stands when copying a parameter list from one method to another.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("userId", userId, ParameterDirection.Input)
            };

            // Only the first row is mapped, so any further rows the procedure returns are ignored.
            return ExecuteFirst<IStartupMetaData, StartupMetaData>("ip_DramevioStartupDataSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// includeUnViewedItems defaults to false, so a call that passes only a user id still sends
        /// IncludeUnViewedItems, with the value false, rather than leaving it out.
        /// </summary>
        public IUserMetaUpdateValuesSelectDto SelectUserMetaDataUpdate(int userId, bool includeUnViewedItems = false)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("userId", userId, ParameterDirection.Input),
                new DataParameter("IncludeUnViewedItems", includeUnViewedItems, ParameterDirection.Input)
            };

            // Like the startup select, this maps one row into a single object, and again the user
            // id comes from the caller rather than from the signed-in user.
            return ExecuteFirst<IUserMetaUpdateValuesSelectDto, UserMetaUpdateValuesSelectDto>("ip_UserMetaDataUpdateSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Both lists arrive as single strings, not collections, so the caller must join the
        /// addresses and the domain names into whatever delimited form the procedure reads; nothing
        /// in this method splits, trims or checks them.
        /// </summary>
        public ICollection<IEmailLookupDataSelectDto> SelectEmailLookupData(string emailAddresses, string excludedDomainNames, bool includeDomainLookup)
        {
            // Three values come from the arguments, and the fourth, UserId, is the signed-in
            // user's id read at the moment of the call.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("EmailList", emailAddresses, ParameterDirection.Input),
                new DataParameter("ExcludedDomainList", excludedDomainNames, ParameterDirection.Input),
                new DataParameter("IncludeDomainLookup", includeDomainLookup, ParameterDirection.Input),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            // Returns one mapped object for each row the procedure gives back, typed as
            // IEmailLookupDataSelectDto.
            return Execute<IEmailLookupDataSelectDto, EmailLookupDataSelectDto>("ip_EmailLookupSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Archives many records of one table in a single call. All the ids travel in the one
        /// recordIdList string, and the acting user is whoever the caller passes as modifiedUserId;
        /// the signed-in user is not read.
        /// </summary>
        public bool BulkArchiveRecords(int tableId, string recordIdList, string comment, int modifiedUserId)
        {
            // The list puts RecordIdList before TableId, the reverse of the argument order. Each
            // value sits next to its own name, so when editing move a name and its value together.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("RecordIdList", recordIdList, ParameterDirection.Input),
                new DataParameter("TableId", tableId, ParameterDirection.Input),
                new DataParameter("Comment", comment, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input)
            };

            // The bool is exactly what ExecuteNonQuery reports; this method adds no check of its
            // own.
            return ExecuteNonQuery("ip_BulkArchiveRecords", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Same four parameters, with the same names, as BulkArchiveRecords, but a different
        /// procedure. Each method builds its own list, so a change to one list has no effect on the
        /// other.
        /// </summary>
        public bool BulkMarkForDeleteRecords(int tableId, string recordIdList, string comment, int modifiedUserId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("RecordIdList", recordIdList, ParameterDirection.Input),
                new DataParameter("TableId", tableId, ParameterDirection.Input),
                new DataParameter("Comment", comment, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_BulkMarkForDeleteRecords", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Three separate id lists, one per record kind, are sent together with a single
        /// communicationRecordType byte. Each list is passed as the caller gives it, and none is
        /// checked here.
        /// </summary>
        public ICollection<IMarketingDataSelectDto> MarketingCleansedDataSelect(string applicantRecordIdList, string contactRecordIdList, string companyRecordIdList, byte communicationRecordType)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("ApplicantRecordIdList", applicantRecordIdList, ParameterDirection.Input),
                new DataParameter("ContactRecordIdList", contactRecordIdList, ParameterDirection.Input),
                new DataParameter("CompanyRecordIdList", companyRecordIdList, ParameterDirection.Input),
                new DataParameter("CommunicationRecordType", communicationRecordType, ParameterDirection.Input)
            };

            // Rows come back as IMarketingDataSelectDto, mapped through MarketingDataSelectDto.
            return Execute<IMarketingDataSelectDto, MarketingDataSelectDto>("ip_MarketingCleansedDataSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// MaxRows is written into the code as 10000, so every call sends that same limit and the
        /// caller has no argument with which to raise or lower it.
        /// </summary>
        public ICollection<IMarketingPersonSelectDto> SelectPersonForMarketing(int sourceTableId, string recordIdList)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("SourceTableId", sourceTableId, ParameterDirection.Input),
                new DataParameter("RecordIdList", recordIdList, ParameterDirection.Input),
                new DataParameter("MaxRows", 10000, ParameterDirection.Input)
            };

            // The result type is IMarketingPersonSelectDto, distinct from the contact version
            // below.
            return Execute<IMarketingPersonSelectDto, MarketingPersonSelectDto>("ip_PersonForMarketingSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Same shape as SelectPersonForMarketing, with its own contact procedure and DTO. The
        /// 10000 limit is written separately in each method, so changing it means editing both.
        /// </summary>
        public ICollection<IMarketingContactSelectDto> SelectContactForMarketing(int sourceTableId, string recordIdList)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("SourceTableId", sourceTableId, ParameterDirection.Input),
                new DataParameter("RecordIdList", recordIdList, ParameterDirection.Input),
                new DataParameter("MaxRows", 10000, ParameterDirection.Input)
            };

            return Execute<IMarketingContactSelectDto, MarketingContactSelectDto>("ip_ContactForMarketingSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// flagIds is one delimited string, and flagsOption is nullable; a null byte goes to
        /// DataParameter as it is, and what the procedure does with it is decided in the procedure.
        /// </summary>
        public ICollection<IRecordGroupDataSelectDto> RecordGroupLinkIdsSelect(int recordGroupId, int tableId, int requiredTableId, string flagIds, byte? flagsOption)
        {
            // Six values are sent: five from the arguments, and UserId from the signed-in user.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("RecordGroupId", recordGroupId, ParameterDirection.Input),
                new DataParameter("TableId", tableId, ParameterDirection.Input),
                new DataParameter("RequiredTableId", requiredTableId, ParameterDirection.Input),
                new DataParameter("FlagIdList", flagIds, ParameterDirection.Input),
                new DataParameter("FlagsOption", flagsOption, ParameterDirection.Input),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            // Each returned row becomes one RecordGroupDataSelectDto.
            return Execute<IRecordGroupDataSelectDto, RecordGroupDataSelectDto>("ip_RecordGroupLinkIdsSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Long-list, short-list and CV-submission each pair an exclusion select with a bulk
        /// action. The select sends the applicant ids as ApplicantRecordIdList, while the matching
        /// bulk method sends the same kind of list as IdList; keep the two names apart when copying
        /// code between them.
        /// </summary>
        public ICollection<ISubmissionCheckDataSelectDto> LongListExclusionSelect(string applicantRecordIdList, int jobId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("ApplicantRecordIdList", applicantRecordIdList, ParameterDirection.Input),
                new DataParameter("JobId", jobId, ParameterDirection.Input)
            };

            // All three exclusion selects map into the same SubmissionCheckDataSelectDto, so a
            // change to that DTO affects every one of them.
            return Execute<ISubmissionCheckDataSelectDto, SubmissionCheckDataSelectDto>("ip_LongListExclusionDataSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Same two parameters as the long-list select, sent to the short-list procedure.
        /// </summary>
        public ICollection<ISubmissionCheckDataSelectDto> ShortListExclusionSelect(string applicantRecordIdList, int jobId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("ApplicantRecordIdList", applicantRecordIdList, ParameterDirection.Input),
                new DataParameter("JobId", jobId, ParameterDirection.Input)
            };

            // Returns one SubmissionCheckDataSelectDto per row.
            return Execute<ISubmissionCheckDataSelectDto, SubmissionCheckDataSelectDto>("ip_ShortListExclusionDataSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// The bulk action records the signed-in user as CreatedUserId. The caller cannot name a
        /// different user, unlike BulkArchiveRecords, which takes the user as an argument.
        /// </summary>
        public bool BulkLongListApplicants(string applicantRecordIdList, int jobId)
        {
            // The applicant list is sent under the name IdList here, not ApplicantRecordIdList.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("IdList", applicantRecordIdList, ParameterDirection.Input),
                new DataParameter("JobId", jobId, ParameterDirection.Input),
                new DataParameter("CreatedUserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            // Success is the bool from ExecuteNonQuery, passed straight through.
            return ExecuteNonQuery("ip_BulkLongListApplicants", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Short-list counterpart of BulkLongListApplicants, with the same three parameters and the
        /// signed-in user as CreatedUserId.
        /// </summary>
        public bool BulkShortListApplicants(string applicantRecordIdList, int jobId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("IdList", applicantRecordIdList, ParameterDirection.Input),
                new DataParameter("JobId", jobId, ParameterDirection.Input),
                new DataParameter("CreatedUserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_BulkShortListApplicants", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// CV-submission exclusion select, built the same way as the long-list and short-list
        /// versions.
        /// </summary>
        public ICollection<ISubmissionCheckDataSelectDto> CvSubmissionExclusionSelect(string applicantRecordIdList, int jobId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("ApplicantRecordIdList", applicantRecordIdList, ParameterDirection.Input),
                new DataParameter("JobId", jobId, ParameterDirection.Input)
            };

            return Execute<ISubmissionCheckDataSelectDto, SubmissionCheckDataSelectDto>("ip_CvSubmissionExclusionDataSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// CV-submission bulk action; CreatedUserId is again read from the signed-in user.
        /// </summary>
        public bool BulkCvSubmissionApplicants(string applicantRecordIdList, int jobId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("IdList", applicantRecordIdList, ParameterDirection.Input),
                new DataParameter("JobId", jobId, ParameterDirection.Input),
                new DataParameter("CreatedUserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_BulkCvSubmissionApplicants", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// No user id is sent from here, unlike most of the selects in this class.
        /// </summary>
        public ICollection<IRecordDeleteRequestCountByTableIdDto> GetRecordDeleteRequestCounts()
        {
            // Takes no parameters and returns counts grouped by table.
            return Execute<IRecordDeleteRequestCountByTableIdDto, RecordDeleteRequestCountByTableIdDto>("ip_RecordDeleteRequestCountByTableIdSelect", null, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Sets one status byte on many records of one table. The id list goes out under the name
        /// RecordIds, not RecordIdList as in the archive and mark-for-delete methods.
        /// </summary>
        public void BulkRecordStatusUpdate(int tableId, string recordIdList, byte recordStatus, int userId)
        {
            // userId here is the caller's value; the signed-in user is not read.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("TableId", tableId, ParameterDirection.Input),
                new DataParameter("RecordIds", recordIdList, ParameterDirection.Input),
                new DataParameter("RecordStatus", recordStatus, ParameterDirection.Input),
                new DataParameter("UserId", userId, ParameterDirection.Input)
            };

            // The result of the non-query is discarded, so this method gives the caller no success
            // flag.
            ExecuteNonQuery("ip_BulkRecordStatusUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// emailExclusionOption is one byte passed on unchanged; what its values mean is defined in
        /// the procedure.
        /// </summary>
        public ICollection<IBulkEmailData> SelectBasicDataForBulkEmail(int sourceTableId, int sourceRecordId, byte emailExclusionOption)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("SourceTableId", sourceTableId, ParameterDirection.Input),
                new DataParameter("SourceRecordId", sourceRecordId, ParameterDirection.Input),
                new DataParameter("EmailExclusionOption", emailExclusionOption, ParameterDirection.Input)
            };

            // Rows are mapped into BulkEmailData behind IBulkEmailData.
            return Execute<IBulkEmailData, BulkEmailData>("ip_PersonContactBasicEmailCheckDataSelect", parameters, CommandType.StoredProcedure);
        }


        /// <summary>
        /// The favourites selects for applicants, companies, contacts, jobs and placements all send
        /// the signed-in user's id and the caller's maxRows, and they differ only in the procedure
        /// name.
        /// </summary>
        public ICollection<IRecordHubItemSelectDto> SelectApplicantFavourites(int maxRows)
        {
            // maxRows is not checked here, so zero or a negative number reaches the procedure
            // unchanged.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("MaxRows", maxRows, ParameterDirection.Input)
            };

            return Execute<IRecordHubItemSelectDto, RecordHubItemSelectDto>("ip_ApplicantFavouriteRecordSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Company favourites, with the same two values as the applicant version.
        /// </summary>
        public ICollection<IRecordHubItemSelectDto> SelectCompanyFavourites(int maxRows)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("MaxRows", maxRows, ParameterDirection.Input)
            };

            return Execute<IRecordHubItemSelectDto, RecordHubItemSelectDto>("ip_CompanyFavouriteRecordSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Contact favourites, with the same two values.
        /// </summary>
        public ICollection<IRecordHubItemSelectDto> SelectContactFavourites(int maxRows)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("MaxRows", maxRows, ParameterDirection.Input)
            };

            return Execute<IRecordHubItemSelectDto, RecordHubItemSelectDto>("ip_ContactFavouriteRecordSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Job favourites, with the same two values.
        /// </summary>
        public ICollection<IRecordHubItemSelectDto> SelectJobFavourites(int maxRows)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("MaxRows", maxRows, ParameterDirection.Input)
            };

            return Execute<IRecordHubItemSelectDto, RecordHubItemSelectDto>("ip_JobFavouriteRecordSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Placement favourites, with the same two values.
        /// </summary>
        public ICollection<IRecordHubItemSelectDto> SelectPlacementFavourites(int maxRows)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("MaxRows", maxRows, ParameterDirection.Input)
            };

            return Execute<IRecordHubItemSelectDto, RecordHubItemSelectDto>("ip_PlacementFavouriteRecordSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// The recently-added selects add a third value to the user id and maxRows. The argument is
        /// named afterId but is sent under the name LatestId, and it may be null.
        /// </summary>
        public ICollection<IRecordHubItemSelectDto> SelectApplicantRecentlyAdded(int maxRows, int? afterId)
        {
            // A null afterId is handed to DataParameter as null; this method does not replace it
            // with a default.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("MaxRows", maxRows, ParameterDirection.Input),
                new DataParameter("LatestId", afterId, ParameterDirection.Input)
            };

            // For applicants this calls the recently-registered procedure, not one named
            // recently-added.
            return Execute<IRecordHubItemSelectDto, RecordHubItemSelectDto>("ip_ApplicantHubRecentlyRegisteredSelect", parameters, CommandType.StoredProcedure);
        }

        public ICollection<IRecordHubItemSelectDto> SelectCompanyRecentlyAdded(int maxRows, int? afterId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("MaxRows", maxRows, ParameterDirection.Input),
                new DataParameter("LatestId", afterId, ParameterDirection.Input)
            };

            // Companies use the recently-added procedure with the same three values.
            return Execute<IRecordHubItemSelectDto, RecordHubItemSelectDto>("ip_CompanyHubRecentlyAddedSelect", parameters, CommandType.StoredProcedure);
        }

        public ICollection<IRecordHubItemSelectDto> SelectContactRecentlyAdded(int maxRows, int? afterId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("MaxRows", maxRows, ParameterDirection.Input),
                new DataParameter("LatestId", afterId, ParameterDirection.Input)
            };

            // Contacts use the recently-added procedure with the same three values.
            return Execute<IRecordHubItemSelectDto, RecordHubItemSelectDto>("ip_ContactHubRecentlyAddedSelect", parameters, CommandType.StoredProcedure);
        }

        public ICollection<IRecordHubItemSelectDto> SelectJobRecentlyAdded(int maxRows, int? afterId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("MaxRows", maxRows, ParameterDirection.Input),
                new DataParameter("LatestId", afterId, ParameterDirection.Input)
            };

            // Jobs use the recently-added procedure with the same three values.
            return Execute<IRecordHubItemSelectDto, RecordHubItemSelectDto>("ip_JobHubRecentlyAddedSelect", parameters, CommandType.StoredProcedure);
        }

        public ICollection<IRecordHubItemSelectDto> SelectPlacementRecentlyAdded(int maxRows, int? afterId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("MaxRows", maxRows, ParameterDirection.Input),
                new DataParameter("LatestId", afterId, ParameterDirection.Input)
            };

            // For placements this calls the recently-placed procedure, although the method name
            // says recently added.
            return Execute<IRecordHubItemSelectDto, RecordHubItemSelectDto>("ip_PlacementHubRecentlyPlacedSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Recommended applicants: only the user id and maxRows are sent.
        /// </summary>
        public ICollection<IRecordHubItemSelectDto> SelectApplicantRecommended(int maxRows)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("MaxRows", maxRows, ParameterDirection.Input)
            };

            return Execute<IRecordHubItemSelectDto, RecordHubItemSelectDto>("ip_ApplicantHubRecommendedSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// The recently-opened selects take no arguments. The only value sent is the signed-in
        /// user's id, so any row limit is set inside each procedure.
        /// </summary>
        public ICollection<IRecordHubItemSelectDto> SelectApplicantRecentlyOpened()
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            return Execute<IRecordHubItemSelectDto, RecordHubItemSelectDto>("ip_ApplicantHubRecentlyOpenedSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Company version; the signed-in user's id is the only value sent.
        /// </summary>
        public ICollection<IRecordHubItemSelectDto> SelectCompanyRecentlyOpened()
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            return Execute<IRecordHubItemSelectDto, RecordHubItemSelectDto>("ip_CompanyHubRecentlyOpenedSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Contact version; the signed-in user's id is the only value sent.
        /// </summary>
        public ICollection<IRecordHubItemSelectDto> SelectContactRecentlyOpened()
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            return Execute<IRecordHubItemSelectDto, RecordHubItemSelectDto>("ip_ContactHubRecentlyOpenedSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Job version; the signed-in user's id is the only value sent.
        /// </summary>
        public ICollection<IRecordHubItemSelectDto> SelectJobRecentlyOpened()
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            return Execute<IRecordHubItemSelectDto, RecordHubItemSelectDto>("ip_JobHubRecentlyOpenedSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Placement version; the signed-in user's id is the only value sent.
        /// </summary>
        public ICollection<IRecordHubItemSelectDto> SelectPlacementRecentlyOpened()
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            return Execute<IRecordHubItemSelectDto, RecordHubItemSelectDto>("ip_PlacementHubRecentlyOpenedSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// When the caller leaves it out, lapsedMonths is 6, and that value is sent on as
        /// LapsedMonths.
        /// </summary>
        public ICollection<IRecordHubItemSelectDto> SelectCompanyLapsed(int maxRows, int lapsedMonths = 6)
        {
            // Example: SelectCompanyLapsed(20) sends MaxRows 20 and LapsedMonths 6, while
            // SelectCompanyLapsed(20, 12) sends LapsedMonths 12.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("MaxRows", maxRows, ParameterDirection.Input),
                new DataParameter("LapsedMonths", lapsedMonths, ParameterDirection.Input)
            };

            return Execute<IRecordHubItemSelectDto, RecordHubItemSelectDto>("ip_CompanyHubLapsedSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// When the caller leaves it out, lapsedMonths is 6, the same as for companies.
        /// </summary>
        public ICollection<IRecordHubItemSelectDto> SelectContactLapsed(int maxRows, int lapsedMonths = 6)
        {
            // No check keeps lapsedMonths positive, so 0 or a negative value is sent on unchanged.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("MaxRows", maxRows, ParameterDirection.Input),
                new DataParameter("LapsedMonths", lapsedMonths, ParameterDirection.Input)
            };

            return Execute<IRecordHubItemSelectDto, RecordHubItemSelectDto>("ip_ContactHubLapsedSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Hot jobs: the same two-value pattern as the favourites selects.
        /// </summary>
        public ICollection<IRecordHubItemSelectDto> SelectJobHot(int maxRows)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("MaxRows", maxRows, ParameterDirection.Input)
            };

            return Execute<IRecordHubItemSelectDto, RecordHubItemSelectDto>("ip_JobHubHotJobsSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Placements that started recently, sending the user id and maxRows.
        /// </summary>
        public ICollection<IRecordHubItemSelectDto> SelectPlacementRecentlyStarted(int maxRows)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("MaxRows", maxRows, ParameterDirection.Input)
            };

            return Execute<IRecordHubItemSelectDto, RecordHubItemSelectDto>("ip_PlacementHubRecentlyStartedSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Valuable applicants, sending the user id and maxRows.
        /// </summary>
        public ICollection<IRecordHubItemSelectDto> SelectApplicantValuable(int maxRows)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("MaxRows", maxRows, ParameterDirection.Input)
            };

            return Execute<IRecordHubItemSelectDto, RecordHubItemSelectDto>("ip_ApplicantHubValuableApplicantsSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Trending companies, sending the user id and maxRows.
        /// </summary>
        public ICollection<IRecordHubItemSelectDto> SelectCompanyTrending(int maxRows)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("MaxRows", maxRows, ParameterDirection.Input)
            };

            return Execute<IRecordHubItemSelectDto, RecordHubItemSelectDto>("ip_CompanyHubTrendingSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Trending contacts, sending the user id and maxRows.
        /// </summary>
        public ICollection<IRecordHubItemSelectDto> SelectContactTrending(int maxRows)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("MaxRows", maxRows, ParameterDirection.Input)
            };

            return Execute<IRecordHubItemSelectDto, RecordHubItemSelectDto>("ip_ContactHubTrendingSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Jobs expiring soon, sending the user id and maxRows.
        /// </summary>
        public ICollection<IRecordHubItemSelectDto> SelectJobExpiringSoon(int maxRows)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("MaxRows", maxRows, ParameterDirection.Input)
            };

            return Execute<IRecordHubItemSelectDto, RecordHubItemSelectDto>("ip_JobHubExpiringSoonSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Placements ending soon, sending the user id and maxRows.
        /// </summary>
        public ICollection<IRecordHubItemSelectDto> SelectPlacementEndingSoon(int maxRows)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("MaxRows", maxRows, ParameterDirection.Input)
            };

            return Execute<IRecordHubItemSelectDto, RecordHubItemSelectDto>("ip_PlacementHubEndingSoonSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Null is passed for parameters, and only the first row is mapped into
        /// MainRecordsExistSelectDto.
        /// </summary>
        public IMainRecordsExistSelectDto GetMainRecordCounts()
        {
            return ExecuteFirst<IMainRecordsExistSelectDto, MainRecordsExistSelectDto>("ip_MainRecordCountSelect", null, CommandType.StoredProcedure);
        }

        /// <summary>
        /// The password is passed to the procedure as the caller gives it; this method does no
        /// checks on it.
        /// </summary>
        public bool CreateAdminAccount(string password)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Password", password, ParameterDirection.Input)
            };

            // Check that records were created successfully.
            int count = ExecuteScalar<int>("dp_AdminAccountInsert", parameters, CommandType.StoredProcedure);
            // Succeeds only when the procedure reports exactly one created row. Zero rows, or any
            // other count, is treated as failure.
            return count == 1;
        }

        public bool VerifyDatabaseConnection()
        {
            // The procedure is expected to return 1. Any other scalar, including the default for a
            // missing value, counts as no connection.
            int result = ExecuteScalar<int>("ip_VerifyDatabaseConnection", null, CommandType.StoredProcedure);
            // Only the exact value 1 counts as a working connection.
            return result == 1;
        }

        /// <summary>
        /// All three ids come from the caller, including the user id, and one row is mapped into
        /// ContactInfoData.
        /// </summary>
        public IContactInfoData GetContactInformation(int tableId, int recordId, int userId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("TableId", tableId, ParameterDirection.Input),
                new DataParameter("RecordId", recordId, ParameterDirection.Input),
                new DataParameter("UserId", userId, ParameterDirection.Input)
            };

            return ExecuteFirst<IContactInfoData, ContactInfoData>("ip_PersonContactInformationSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// The five status-check methods differ only in the procedure name they hand to
        /// GetRecordStatusCheck, so the parameter list is defined in one place for all of them.
        /// </summary>
        public ICollection<IMainRecordStatusCheckSelectDto> GetPersonStatusCheck(string idList, int userId)
        {
            return GetRecordStatusCheck(idList, userId, "ip_PersonRecordStatusCheckSelect");
        }

        /// <summary>
        /// Company records, through the company status procedure.
        /// </summary>
        public ICollection<IMainRecordStatusCheckSelectDto> GetCompanyStatusCheck(string idList, int userId)
        {
            return GetRecordStatusCheck(idList, userId, "ip_CompanyRecordStatusCheckSelect");
        }

        public ICollection<IMainRecordStatusCheckSelectDto> GetContactStatusCheck(string idList, int userId)
        {
            // Contacts are checked through the company-contact procedure, not a separate contact
            // one.
            return GetRecordStatusCheck(idList, userId, "ip_CompanyContactRecordStatusCheckSelect");
        }

        /// <summary>
        /// Job records, through the job status procedure.
        /// </summary>
        public ICollection<IMainRecordStatusCheckSelectDto> GetJobStatusCheck(string idList, int userId)
        {
            return GetRecordStatusCheck(idList, userId, "ip_JobRecordStatusCheckSelect");
        }

        /// <summary>
        /// Placement records, through the placement status procedure.
        /// </summary>
        public ICollection<IMainRecordStatusCheckSelectDto> GetPlacementStatusCheck(string idList, int userId)
        {
            return GetRecordStatusCheck(idList, userId, "ip_PlacementRecordStatusCheckSelect");
        }


        /// <summary>
        ///     helper function
        /// </summary>
        private ICollection<IMainRecordStatusCheckSelectDto> GetRecordStatusCheck(string idList, int userId, string procedureName)
        {
            // The same two names, IdList and UserId, are sent for every record type, so each of
            // the five procedures must accept both.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("IdList", idList, ParameterDirection.Input),
                new DataParameter("UserId", userId, ParameterDirection.Input)
            };

            // procedureName alone decides which table is checked. The helper is private, so only
            // the five wrappers above pick that name.
            return Execute<IMainRecordStatusCheckSelectDto, MainRecordStatusCheckSelectDto>(procedureName, parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Contact ids go out as ContactIdList, and the signed-in user's id is added as UserId.
        /// </summary>
        public ICollection<IContactCvMarketingDataSelectDto> GetContactCvMarketingData(string idList)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("ContactIdList", idList, ParameterDirection.Input),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            return Execute<IContactCvMarketingDataSelectDto, ContactCvMarketingDataSelectDto>("ip_CompanyContactCvMarketingDataSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Takes the table and record from the caller and maps one row into
        /// AssociatedRecordLinkIds.
        /// </summary>
        public IAssociatedRecordLinkIds GetAssociatedRecordLinkIds(int tableId, int recordId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("TableId", tableId, ParameterDirection.Input),
                new DataParameter("RecordId", recordId, ParameterDirection.Input)
            };

            return ExecuteFirst<IAssociatedRecordLinkIds, AssociatedRecordLinkIds>("ip_GetAssociatedRecordIdsForTable", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// The user id and machineName both come from the caller, and one row is mapped.
        /// </summary>
        public IActiveWorkDataSelectDto GetActiveWorkData(int userId, string machineName)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", userId, ParameterDirection.Input),
                new DataParameter("MachineName", machineName, ParameterDirection.Input)
            };

            return ExecuteFirst<IActiveWorkDataSelectDto, ActiveWorkDataSelectDto>("ip_ActiveWorkDataSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// The same table and record pair as GetAssociatedRecordLinkIds, sent to a different
        /// procedure and mapped into ChildRecordCountDto.
        /// </summary>
        public IChildRecordCountDto GetChildRecordCount(int tableId, int recordId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("TableId", tableId, ParameterDirection.Input),
                new DataParameter("RecordId", recordId, ParameterDirection.Input)
            };

            return ExecuteFirst<IChildRecordCountDto, ChildRecordCountDto>("ip_GetChildRecordCountSelect", parameters, CommandType.StoredProcedure);
        }

        public DateTime ServerDateTimeSelect()
        {
            // Returns the server's own time. Keep this separate from the local clock, because the
            // two can differ.
            return ExecuteScalar<DateTime>("ip_ServerDateTimeSelect", null, CommandType.StoredProcedure);
        }

        /// <summary>
        /// This uses the ap_ prefix, shared with DatabaseIdSelect and GetStoredProcedures, while
        /// most procedures here use ip_.
        /// </summary>
        public ICollection<IDatabaseSizeInfo> GetDatabaseSizeInfo(string databaseName)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("DatabaseName", databaseName, ParameterDirection.Input)
            };

            return Execute<IDatabaseSizeInfo, DatabaseSizeInfo>("ap_GetDatabaseSize", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// recordIdList, searchId with searchFlags, and recordGroupId are all sent on every call,
        /// and the nullable ones may be null. This method does not choose between them, so the
        /// procedure decides which of them applies.
        /// </summary>
        public IBulkEmailSendStatistics GetBulkEmailDataStatistics(string recordIdList, int? searchId, string searchFlags, int? recordGroupId, int sourceTableId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("RecordIdList", recordIdList, ParameterDirection.Input),
                new DataParameter("SearchId", searchId, ParameterDirection.Input),
                new DataParameter("SearchFlags", searchFlags, ParameterDirection.Input),
                new DataParameter("RecordGroupId", recordGroupId, ParameterDirection.Input),
                new DataParameter("SourceTableId", sourceTableId, ParameterDirection.Input)
            };
            // One row is mapped into BulkEmailSendStatistics.
            return ExecuteFirst<IBulkEmailSendStatistics, BulkEmailSendStatistics>("ip_BulkEmailDataStatisticsSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Person counterpart of GetContactCvMarketingData; the list goes out as PersonIdList, with
        /// the signed-in user's id.
        /// </summary>
        public ICollection<IPersonCvMarketingDataSelectDto> GetPersonCvMarketingData(string idList)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("PersonIdList", idList, ParameterDirection.Input),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            return Execute<IPersonCvMarketingDataSelectDto, PersonCvMarketingDataSelectDto>("ip_PersonCvMarketingDataSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Sends one table id and a delimited list of record ids, and returns one mapped object per
        /// row.
        /// </summary>
        public ICollection<IRecordImageDataSelectDto> GetRecordImageData(int tableId, string recordIdList)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("TableId", tableId, ParameterDirection.Input),
                new DataParameter("RecordIdList", recordIdList, ParameterDirection.Input)
            };

            return Execute<IRecordImageDataSelectDto, RecordImageDataSelectDto>("ip_RecordImageDataSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// No parameters; the bool is what ExecuteNonQuery reports.
        /// </summary>
        public bool AgentLastRunUpdate()
        {
            return ExecuteNonQuery("ip_AgentLastRunUpdate", null, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Reads back a single int, with no parameters sent.
        /// </summary>
        public int AgentLastRunSelect()
        {
            return ExecuteScalar<int>("ip_AgentLastRunSelect", null, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Reads back a single int through an ap_ procedure, with no parameters sent.
        /// </summary>
        public int DatabaseIdSelect()
        {
            return ExecuteScalar<int>("ap_DatabaseIdSelect", null, CommandType.StoredProcedure);
        }

        public bool RecoveryModelRestore()
        {
            // The procedure's scalar is read as a bool success value.
            return ExecuteScalar<bool>("ip_RecoveryModelRestore", null, CommandType.StoredProcedure);
        }

        /// <summary>
        /// prefix is passed as given; the procedure does the matching.
        /// </summary>
        public ICollection<string> GetStoredProcedures(string prefix)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Prefix", prefix, ParameterDirection.Input)
            };

            // Each row is expected to carry one string value, the name of a stored procedure
            // matching the prefix.
            ICollection<ISingleStringValeSelectDto> dtos = Execute<ISingleStringValeSelectDto, SingleStringValeSelectDto>("ap_StoredProcedureSelect", parameters,
                CommandType.StoredProcedure);

            // A null result from Execute stays null here rather than becoming an empty list, so
            // callers must check for null as well as for no items.
            return dtos?.Select(x => x.StringValue).ToList();
        }

        /// <summary>
        /// Only the signed-in user's id is sent, so the caller cannot name another user.
        /// </summary>
        public bool TempUserDataDelete()
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            // Clears the temporary data of the signed-in user only.
            return ExecuteNonQuery("ip_TempUserDataDelete", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// fromDate and toDate are not compared here, so they are sent in whatever order the caller
        /// gives. auditType may be null.
        /// </summary>
        public ICollection<IRecordModificationUserCount> SelectRecordModificationAuditCount(DateTime fromDate, DateTime toDate, int? auditType)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("FromDate", fromDate, ParameterDirection.Input),
                new DataParameter("ToDate", toDate, ParameterDirection.Input),
                new DataParameter("AuditType", auditType, ParameterDirection.Input)
            };

            // Rows are mapped into RecordModificationUserCount.
            return Execute<IRecordModificationUserCount, RecordModificationUserCount>("ip_RecordModificationAuditCountSelect", parameters, CommandType.StoredProcedure);
        }

        public string LoadSearchRecordCounts()
        {
            // The counts come back as a single string value, not as a set of rows.
            return ExecuteScalar<string>("ip_SearchRecordCounts", null, CommandType.StoredProcedure);
        }

        public bool AccessGroupValidForApplicant(int recordId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("RecordId", recordId, ParameterDirection.Input)
            };

            // The procedure's scalar is read as a bool for the signed-in user and the given
            // record.
            return ExecuteScalar<bool>("ip_AccessGroupValidForApplicantSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Same shape as the applicant check: the signed-in user plus one record id, read back as a
        /// bool.
        /// </summary>
        public bool AccessGroupValidForCompany(int recordId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("RecordId", recordId, ParameterDirection.Input)
            };

            return ExecuteScalar<bool>("ip_AccessGroupValidForCompanySelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Contact version of the access-group check.
        /// </summary>
        public bool AccessGroupValidForContact(int recordId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("RecordId", recordId, ParameterDirection.Input)
            };

            return ExecuteScalar<bool>("ip_AccessGroupValidForContactSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Job version of the access-group check.
        /// </summary>
        public bool AccessGroupValidForJob(int recordId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("RecordId", recordId, ParameterDirection.Input)
            };

            return ExecuteScalar<bool>("ip_AccessGroupValidForJobSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Placement version of the access-group check.
        /// </summary>
        public bool AccessGroupValidForPlacement(int recordId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("RecordId", recordId, ParameterDirection.Input)
            };

            return ExecuteScalar<bool>("ip_AccessGroupValidForPlacementSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Preview is sent as a flag together with the change itself. Rows the procedure returns
        /// are mapped in every case, so the caller reads the outcome from the returned collection.
        /// </summary>
        public ICollection<IBulkAccessGroupUpdateDto> BulkApplicantAccessGroupUpdate(string recordIdList, int? accessGroupId, bool preview)
        {
            // accessGroupId may be null and is passed on unchanged; ModifiedUserId is the
            // signed-in user.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("RecordIds", recordIdList, ParameterDirection.Input),
                new DataParameter("AccessGroupId", accessGroupId, ParameterDirection.Input),
                new DataParameter("Preview", preview, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            return Execute<IBulkAccessGroupUpdateDto, BulkAccessGroupUpdateDto>("ip_BulkApplicantAccessGroupUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Company version, with the same four values.
        /// </summary>
        public ICollection<IBulkAccessGroupUpdateDto> BulkCompanyAccessGroupUpdate(string recordIdList, int? accessGroupId, bool preview)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("RecordIds", recordIdList, ParameterDirection.Input),
                new DataParameter("AccessGroupId", accessGroupId, ParameterDirection.Input),
                new DataParameter("Preview", preview, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            return Execute<IBulkAccessGroupUpdateDto, BulkAccessGroupUpdateDto>("ip_BulkCompanyAccessGroupUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Contact version, with the same four values.
        /// </summary>
        public ICollection<IBulkAccessGroupUpdateDto> BulkContactAccessGroupUpdate(string recordIdList, int? accessGroupId, bool preview)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("RecordIds", recordIdList, ParameterDirection.Input),
                new DataParameter("AccessGroupId", accessGroupId, ParameterDirection.Input),
                new DataParameter("Preview", preview, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            return Execute<IBulkAccessGroupUpdateDto, BulkAccessGroupUpdateDto>("ip_BulkContactAccessGroupUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Every value comes from the caller, including userId. The two additional id lists are
        /// delimited strings sent as given.
        /// </summary>
        public ICollection<IPersonSelectDto> SelectJobPlacementContactCommunications(int recordId, int tableId, string additionalContactIdList, string additionalPersonIdList, bool includeRecordLinks, int userId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("RecordId", recordId, ParameterDirection.Input),
                new DataParameter("TableId", tableId, ParameterDirection.Input),
                new DataParameter("AdditionalContactIdList", additionalContactIdList, ParameterDirection.Input),
                new DataParameter("AdditionalPersonIdList", additionalPersonIdList, ParameterDirection.Input),
                new DataParameter("IncludeRecordLinks", includeRecordLinks, ParameterDirection.Input),
                new DataParameter("UserId", userId, ParameterDirection.Input)
            };

            return Execute<IPersonSelectDto, PersonSelectDto>("ip_JobPlacementContactCommunicationSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// statusId goes out under the name StatusListItemId, and modifiedUserId comes from the
        /// caller.
        /// </summary>
        public bool BulkStatusUpdate(string recordIdList, int tableId, int modifiedUserId, int statusId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("RecordIdList", recordIdList, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("TableId", tableId, ParameterDirection.Input),
                new DataParameter("StatusListItemId", statusId, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_BulkStatusUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// All eight values come from the caller. The three option-state ints are sent unchanged,
        /// with no range check here.
        /// </summary>
        public bool BulkAssigneeUpdate(string recordIdList, int tableId, int modifiedUserId, int ownerUserId, int ownerOptionState, int watcherOptionState, int faoOptionState, string comment)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("RecordIdList", recordIdList, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("TableId", tableId, ParameterDirection.Input),
                new DataParameter("OwnerUserId", ownerUserId, ParameterDirection.Input),
                new DataParameter("OwnerOptionState", ownerOptionState, ParameterDirection.Input),
                new DataParameter("WatcherOptionState", watcherOptionState, ParameterDirection.Input),
                new DataParameter("FaoOptionState", faoOptionState, ParameterDirection.Input),
                new DataParameter("Comment", comment, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_BulkAssigneeUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Sends the signed-in user's id with the table and the id list.
        /// </summary>
        public ICollection<int> CheckRecordsAreInAccessGroup(int tableId, string idList)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("TableId", tableId, ParameterDirection.Input),
                new DataParameter("RecordIdList", idList, ParameterDirection.Input)
            };

            ICollection<IRecordIdList> dtos = Execute<IRecordIdList, RecordIdList>("ip_CheckRecordIdsInAccessGroupSelect", parameters,
                CommandType.StoredProcedure);
            // A null result from Execute is passed through as null, not as an empty collection.
            // Otherwise the result is the record ids the procedure returns for the current user.
            return dtos?.Select(x => x.Id).ToList();
        }

        #endregion
    }
}
