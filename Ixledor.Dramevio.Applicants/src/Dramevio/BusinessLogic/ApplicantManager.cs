/*
 * Adds applicant-specific reads, single-call bulk inserts and updates, and task-event hooks on top
 * of the shared main-record manager. The public constructors build an ApplicantDao and an
 * ApplicantAdaptor and chain to the private constructor, which hands both to the base and keeps
 * the DAO for the calls below. Most select methods run their DAO call through the base
 * RunToAdaptor or RunToListAdaptor helpers. SuperInsert and SuperUpdate flatten objects and
 * collections into scalar, comma-string and XML parameters for one DAO call each. The After*
 * overrides raise a task event through an IoC-resolved ITaskEventService and then return the base
 * hook's result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies.Helpers;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Locations.BusinessObjects;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects;
using Ixledor.Dramevio.Interfaces.People.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.People;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.Validators;
using RegistrationType = Ixledor.Dramevio.Lib.People.RegistrationType;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Binds the main-record manager base to the applicant interface, the concrete Applicant, and
    /// the applicant select DTO and DTO types, and adds applicant queries and bulk writes to it.
    /// </summary>
    public class ApplicantManager : BaseMainRecordBusinessObjectManager<IApplicant, Applicant, IApplicantSelectDto, IApplicantDto>, IApplicantManager
    {
        /// <summary>
        /// The same DAO instance that is passed to the base, kept under its IApplicantDao type so
        /// the applicant-specific DAO methods can be called directly.
        /// </summary>
        private readonly IApplicantDao _dao;

        /// <summary>
        /// Takes the creating user's Id from StaticUserProxy, so the static proxy and its User must
        /// be set before this constructor runs. A null data proxy is passed to the DAO.
        /// </summary>
        public ApplicantManager() : this(new ApplicantDao(null, StaticUserProxy.UserProxy.User.Id), new ApplicantAdaptor())
        {
        }
        /// <summary>
        /// Even when a userProxy is supplied, the DAO gets its user Id from StaticUserProxy, not
        /// from the userProxy argument.
        /// </summary>
        public ApplicantManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) 
            : this(new ApplicantDao(dataProxy, StaticUserProxy.UserProxy.User.Id), new ApplicantAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        /// Both public constructors end here. The adaptor is typed as an ICommonWorkspaceAdaptor
        /// over the applicant types, and the option mode and user proxy are forwarded to the base
        /// unchanged.
        /// </summary>
        private ApplicantManager(IApplicantDao dao, ICommonWorkspaceAdaptor<IApplicant, IApplicantSelectDto, IApplicantDto> adaptor,
            ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy)
        {
            // Fixed table identifier for this manager.
            TableId = (int)DramevioTableId.Applicant;
            // Without this assignment, every applicant-specific method below would dereference a
            // null _dao.
            _dao = dao;
        }

        /// <summary>
        /// isApi defaults to false and is passed straight to the DAO. The manager itself does not
        /// branch on it.
        /// </summary>
        public IApplicant SelectFirst(int id, bool isApi = false)
        {
            // The DAO result is handed to RunToAdaptor inside a lambda, so the base helper decides
            // when the query runs. SelectRecordCard follows the same pattern.
            return RunToAdaptor(() => _dao.SelectFirst(id, isApi));
        }

        public IApplicant SelectRecordCard(int id)
        {
            return RunToAdaptor(() => _dao.SelectRecordCard(id));
        }

        /// <summary>
        /// appIds is already a string and reaches the DAO unchanged. The other methods here build
        /// their id strings themselves from integer collections.
        /// </summary>
        public ICollection<IApplicant> Select(bool cvScanOnly, bool personSubmissionsOnly,
            int? personSubmissionCompanyId, int? personSubmissionCompanyContactId, int? userId, string appIds)
        {
            return RunToListAdaptor(() => _dao.Select(cvScanOnly, personSubmissionsOnly, personSubmissionCompanyId,
                personSubmissionCompanyContactId, userId, appIds));
        }

        /// <summary>
        /// Each id collection is turned into a comma-separated string. The remaining filters pass
        /// through unchanged.
        /// </summary>
        public ICollection<IApplicant> SelectAvailable(IEnumerable<int> applicantTypeIds,
            IEnumerable<int> recordGroupsIds, IEnumerable<int> keywordIds, bool includeArchived,
            int? singleCombinedKeywordId, int? singleKeywordCombinationId, int? geoLocationId, int geoLocationDistance,
            int? searchId, bool excludeOnlyPerm, int? locationId, bool includeWithNoLocation, bool includeRelocation,
            bool excludeCurrentlyWorking, bool ignorePreviousHistory, DateTime? availableStartDate,
            DateTime? availableEndDate)
        {
            // geoLocationDistance is a plain int, unlike the nullable geoLocationId, so a distance
            // value is always sent, even when geoLocationId is null. The three id collections are
            // converted before the DAO call.
            return RunToListAdaptor(() => _dao.SelectAvailable(applicantTypeIds.ConvertIntListToCommaString(),
                recordGroupsIds.ConvertIntListToCommaString(), keywordIds.ConvertIntListToCommaString(),
                includeArchived,
                singleCombinedKeywordId, singleKeywordCombinationId, geoLocationId, geoLocationDistance, searchId,
                excludeOnlyPerm, locationId, includeWithNoLocation, includeRelocation, excludeCurrentlyWorking,
                ignorePreviousHistory, availableStartDate, availableEndDate));
        }

        /// <summary>
        /// searchText reaches the DAO as given. associatedUserId, together with the creator and
        /// owner flags, is forwarded without checks on how they combine.
        /// </summary>
        public ICollection<IApplicant> SelectAdvancedFind(string searchText, bool includeArchived, int? associatedUserId,
            bool isAssociatedUserCreator, bool isAssociatedUserOwner)
        {
            // DisableUpdates is called on every advanced find, before the query runs.
            DisableUpdates();
            return RunToListAdaptor(() => _dao.SelectAdvancedFind(searchText, includeArchived, associatedUserId,
                isAssociatedUserCreator, isAssociatedUserOwner));
        }

        /// <summary>
        /// The lookup is keyed by personId and a currencyId rather than an applicant id, and it
        /// returns IPersonRecordStatistics instead of IApplicant.
        /// </summary>
        public IPersonRecordStatistics SelectStatistics(int personId, int currencyId)
        {
            // The statistics come straight from the DAO and do not pass through the adaptor.
            return _dao.SelectStatistics(personId, currencyId);
        }

        /// <summary>
        /// Returns the DAO's int result. Only CreatedUserId has a fallback; ModifiedUserId is
        /// passed as is. Enum fields are narrowed to byte. Each birth part is turned into an int?
        /// and passed through ValueRoNullIfZero, and day and month are then cast to byte?. The
        /// list-item matcher settings are fixed at ExactOnly and TopResult. workPreferences goes
        /// through ToXmlSqlSingleParameter, while each collection goes through ToXmlSqlParameter.
        /// The final argument sends the person's Id only when it is positive: an Id of 57 sends 57,
        /// and 0 or less sends null.
        /// </summary>
        public int SuperInsert(IPerson person, string cvParsedData, CvParserType cvParserType,
            IPersonWorkPreferences workPreferences,
            IEnumerable<int> recordGroupIdList,
            IEnumerable<IKeywordRecordLink> keywordRecordLinkXmlData,
            IEnumerable<IUserFieldValue> customFieldXmlData,
            IEnumerable<IAddress> addressXmlData,
            IEnumerable<ILocationRecordLink> locationRecordLinkXmlData,
            IEnumerable<IIndustryRecordLink> industryRecordLinkXmlData,
            IEnumerable<ICommunication> communicationXmlData,
            IEnumerable<ISingleInsertDocumentObject> documentXmlData,
            IEnumerable<IRecordSource> recordSourceXmlData,
            IEnumerable<IRecordOwner> recordOwnerXmlData,
            IEnumerable<IPlacement> placementHistoryXmlData,
            IEnumerable<IMarketingPreference> marketingPreferencesXmlData,
            IEnumerable<int> jobIdList)
        {
            // When the person has no CreatedUserId, the current static user is recorded as
            // creator.
            return _dao.SuperInsert(person.CreatedUserId ?? StaticUserProxy.UserProxy.User.Id, person.CreatedDateTime,
                person.ModifiedUserId, person.ModifiedDateTime, person.AccessUserGroupId,
                person.Title, person.FirstName, person.MiddleName, person.LastName, person.NextAvailableDate,
                person.NoticePeriod, (byte)person.NoticeInterval, (byte)person.AvailabilityType,
                person.Profile, person.ProfileHtml, person.ShortComment, (byte)person.ShortCommentType,
                person.PrimaryNationalityId, person.TypeListItemId, person.StatusListItemId, person.GenderListItemId,
                (byte)
                    person.RegistrationType, person.KnownAs, person.PrimaryQualifiedDate,
                (byte?)((int?)person.BirthDay).ValueRoNullIfZero(),
                (byte?)((int?)person.BirthMonth).ValueRoNullIfZero(),
                ((int?) (person.BirthYear)).ValueRoNullIfZero(),
                recordGroupIdList.ConvertIntListToCommaString(),
                cvParsedData, (int)cvParserType, (byte)ListItemMatcherPreferSearch.ExactOnly,
                (byte)ListItemMatcherPreferErrorResult.TopResult,
                workPreferences.ToXmlSqlSingleParameter(),
                keywordRecordLinkXmlData.ToXmlSqlParameter(),
                customFieldXmlData.ToXmlSqlParameter(),
                addressXmlData.ToXmlSqlParameter(),
                locationRecordLinkXmlData.ToXmlSqlParameter(),
                industryRecordLinkXmlData.ToXmlSqlParameter(),
                communicationXmlData.ToXmlSqlParameter(),
                documentXmlData.ToXmlSqlParameter(),
                recordSourceXmlData.ToXmlSqlParameter(),
                recordOwnerXmlData.ToXmlSqlParameter(),
                placementHistoryXmlData.ToXmlSqlParameter(),
                marketingPreferencesXmlData.ToXmlSqlParameter(),
                jobIdList.ConvertIntListToCommaString(),
                person.Id > 0 ? person.Id : null);
        }

        /// <summary>
        /// Start and end row numbers are passed to the DAO for paging, and null values are left for
        /// the DAO to interpret.
        /// </summary>
        public IEnumerable<IApplicant> ApiFromCriteriaSelect(DateTime? createdFromDateTime, DateTime? createdToDateTime,
            DateTime? modifiedFromDateTime, DateTime? modifiedToDateTime,
            IEnumerable<int> createdUserIdList, IEnumerable<int> statusIdList, bool? includeArchived, int? startRowNumber,
            int? endRowNumber)
        {
            // The created-user and status id lists become comma strings. The four date bounds,
            // includeArchived and the row numbers pass through unchanged. The result goes through
            // RunToListAdaptor like the other list queries.
            return RunToListAdaptor(() => _dao.ApiFromCriteriaSelect(createdFromDateTime, createdToDateTime,
                modifiedFromDateTime, modifiedToDateTime, createdUserIdList.ConvertIntListToCommaString(),
                statusIdList.ConvertIntListToCommaString(), includeArchived,
                startRowNumber, endRowNumber));
        }

        /// <summary>
        /// The modifying user comes from the modifiedUserId parameter, not from the applicant, and
        /// the DAO's bool result is returned. Only the name and birth fields and the Id are read
        /// from the applicant. The birth parts are passed without the conversions SuperInsert
        /// applies. cvDocument and recordSource are each wrapped in a one-element list before XML
        /// conversion, and a null one is sent as a null argument.
        /// </summary>
        public bool SuperUpdate(int modifiedUserId,
            IApplicant applicant,
            int? appliedStatusListItemId,
            PackVersion documentCompressionVersion,
            PackVersion documentEncryptionVersion,
            IEnumerable<int> keywordAddIdList,
            IEnumerable<int> keywordRemoveIdList,
            IEnumerable<int> appliedJobIds,
            IEnumerable<int> defaultCommunicationLinkIds,
            IEnumerable<ICommunication> communications,
            ISingleInsertDocumentObject cvDocument,
            IRecordSource recordSource,
            IEnumerable<IMarketingPreference> marketingPreferences)
        {
            // Applicant fields, keyword additions and removals, applied jobs, communications,
            // document and marketing preferences are all sent in one DAO call. The document
            // compression and encryption versions are narrowed to bytes.
            return _dao.SuperUpdate(
                modifiedUserId, 
                applicant.Id,
                applicant.Title,
                applicant.FirstName,
                applicant.MiddleName,
                applicant.LastName,
                applicant.KnownAs,
                applicant.BirthDay,
                applicant.BirthMonth,
                applicant.BirthYear, 
                appliedStatusListItemId, 
                (byte) documentCompressionVersion, 
                (byte) documentEncryptionVersion, 
                keywordAddIdList.ConvertIntListToCommaString(),
                keywordRemoveIdList.ConvertIntListToCommaString(), 
                appliedJobIds.ConvertIntListToCommaString(),
                defaultCommunicationLinkIds.ConvertIntListToCommaString(), 
                communications.ToXmlSqlParameter(), 
                cvDocument == null ? null : new List<ISingleInsertDocumentObject>{cvDocument}.ToXmlSqlParameter(),
                recordSource == null ? null : new List<IRecordSource>{recordSource}.ToXmlSqlParameter(),
                marketingPreferences.ToXmlSqlParameter());
        }

        /// <summary>
        /// A new ApplicantValidator is created on each call and given this manager.
        /// </summary>
        protected override IBaseDataValidator<IApplicant> GetDataValidator()
        {
            return new ApplicantValidator(this);
        }

        /// <summary>
        /// The event names the record by LastCommittedId, and the dto and item are not used for it.
        /// </summary>
        protected override bool AfterInsert(IApplicantDto dto, IApplicant item)
        {
            // The null-conditional call means no task event is raised when no ITaskEventService is
            // registered in IoC. The base AfterInsert still runs either way.
            IoC.Resolve<ITaskEventService>()?.CreateTaskEventFromTrigger(DramevioTableId.Applicants, LastCommittedId,
                TaskTriggerAreaAction.Insert);
            // The task event is raised before the base hook runs, and the base hook's result is
            // what the caller receives.
            return base.AfterInsert(dto, item);
        }

        protected override bool AfterUpdate(IApplicantDto dto, IApplicant item)
        {
            // LastCommittedId can be below 1 after an update, so the item's own Id is used instead
            // so that the task event names the applicant. If item is null, the event is raised
            // with whatever LastCommittedId holds.
            var id = LastCommittedId;
            // For example, with LastCommittedId at 0 and item.Id at 42, the event is raised for
            // 42. If LastCommittedId is already 42, item.Id is ignored.
            if (item != null && id < 1)
                id = item.Id;
            IoC.Resolve<ITaskEventService>()?.CreateTaskEventFromTrigger(DramevioTableId.Applicants, id,
                TaskTriggerAreaAction.Update);
            return base.AfterUpdate(dto, item);
        }

        /// <summary>
        /// The deleted item is not used to pick the id. The event uses LastCommittedId, as it does
        /// for inserts.
        /// </summary>
        protected override bool AfterDelete(IApplicant item)
        {
            IoC.Resolve<ITaskEventService>()?.CreateTaskEventFromTrigger(DramevioTableId.Applicants, LastCommittedId,
                TaskTriggerAreaAction.Delete);
            return base.AfterDelete(item);
        }

        protected override bool AfterMarkForArchive(IApplicant item)
        {
            // Archiving raises an Update trigger, not a separate archive action, so task rules on
            // applicant updates also fire when a record is marked for archive.
            IoC.Resolve<ITaskEventService>()?.CreateTaskEventFromTrigger(DramevioTableId.Applicants, LastCommittedId,
                TaskTriggerAreaAction.Update);
            // As in the other hooks, the event comes first and the base archive hook's return
            // value is passed back.
            return base.AfterMarkForArchive(item);
        }
    }
}
