/*
 * Loads and writes person submission records, which link a person to a job, contact, company,
 * marketing event or lead at a given submission level. Queries go through the data access object
 * and are turned into business objects by the adaptor that the base manager holds. The Select
 * overloads feed the in-memory Items collection that the lookup helpers scan.
 * GetOrLoadItemByJobAndPersonId first checks that collection and only queries the store on a miss.
 * Bulk and marketing operations pass ID lists and enum values straight to the data access object
 * as strings and bytes.
 */
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Compliance;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Interfaces.References.BusinessObjects;
using Ixledor.Dramevio.Interfaces.People.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class PersonSubmissionManager : BaseBusinessObjectManager<IPersonSubmission, PersonSubmission, IPersonSubmissionSelectDto, 
                                           IPersonSubmissionDto>, IPersonSubmissionManager
    {
        /// <summary>
        /// Kept as the concrete DAO type so that submission-specific queries not declared on the
        /// base manager's DAO can be called. It is the same instance that the constructor hands to
        /// the base class.
        /// </summary>
        private readonly IPersonSubmissionDao _dao;

        /// <summary>
        /// Parameterless construction builds a default DAO and adaptor and then runs the full
        /// constructor below. It also lets new PersonSubmissionManager() resolve without choosing
        /// between the two overloads that take only optional parameters.
        /// </summary>
        public PersonSubmissionManager() : this(new PersonSubmissionDao(), new PersonSubmissionAdaptor())
        {
        }

        /// <summary>
        /// The data proxy goes only to the new DAO, while the adaptor is always created here.
        /// </summary>
        public PersonSubmissionManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new PersonSubmissionDao(dataProxy), new PersonSubmissionAdaptor(), managerOptionMode)
        {
        }

        /// <summary>
        /// Same as the overload above, but it also forwards a user proxy to the base manager.
        /// </summary>
        public PersonSubmissionManager(IUserProxy userProxy = null, IDataProxy dataProxy = null,
                                       ManagerOptionMode? managerOptionMode = null)
            : this(new PersonSubmissionDao(dataProxy), new PersonSubmissionAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        /// Every other constructor ends here, so the DAO field and TableId are always set whichever
        /// overload is used.
        /// </summary>
        public PersonSubmissionManager(IPersonSubmissionDao dao, ICommonWorkspaceAdaptor<IPersonSubmission, IPersonSubmissionSelectDto, IPersonSubmissionDto> adaptor = null,
                                       ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // Fixed table identifier passed to the base manager's TableId property.
            TableId = 156;
        }

        public IPersonSubmission SelectFirst(int id)
        {
            // Loads one submission by its own ID and converts it through the adaptor.
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }


        public IPersonSubmission SelectFirst(int jobId, int personId)
        {
            // The DAO takes the person ID first, so the arguments are swapped relative to this
            // method's own signature. Unlike the filtered Select below, this call does not set
            // LoadedRecordId.
            var submissions = RunToListAdaptor(() => _dao.Select(personId, jobId), false);
            // If the query matches several rows, only the first one in list order is returned. If
            // it matches none, or returns null, the result is null.
            if (submissions != null && submissions.Count > 0) return submissions.ToList()[0];

            return null;
        }

        public ICollection<IPersonSubmission> Select(int? personId, int? jobId, PersonSubmissionLevelRecordType? recordType, bool liveOnly, 
                                                     int? companyContactId, int? companyId, CompliantLevel compliantLevel, 
                                                     int? marketingEventId, int? leadId)
        {
            // Records the most specific key that was supplied, in the order person, job, contact,
            // company. For example, personId null and jobId 42 gives 42. If none of the four is
            // supplied, as with a marketing-event or lead search, the value is 0.
            LoadedRecordId = personId ?? jobId ?? companyContactId ?? companyId ?? 0;
            // Enums are sent to the DAO as numbers: recordType as int? and compliantLevel as byte.
            // A null recordType leaves the level filter empty.
            return RunToListAdaptor(() =>
                                    _dao.Select(personId, jobId, (int?) recordType, liveOnly, companyContactId, companyId, (byte) compliantLevel, marketingEventId, leadId), false);
        }

        public ICollection<IPersonSubmission> SelectForJobAndPerson(int personId, int jobId)
        {
            // Passes CompliantLevel.None and no other filters, so only the person and job restrict
            // the result.
            return Select(personId, jobId, null, false, null, null, CompliantLevel.None, null, null);
        }

        public ICollection<IPersonSubmission> SelectForJob(int jobId, bool liveOnly = false)
        {
            // This assignment is overwritten by Select with the same value, because only jobId is
            // non-null there.
            LoadedRecordId = jobId;
            return Select(null, jobId, null, liveOnly, null, null, CompliantLevel.None, null, null);
        }
        
        public ICollection<IPersonSubmission> SelectForCompany(int companyId, bool liveOnly = false)
        {
            // Select recomputes the same value, since personId, jobId and companyContactId are all
            // null here.
            LoadedRecordId = companyId;
            return Select(null, null, null, liveOnly, null, companyId, CompliantLevel.None, null, null);
        }

        public IPersonSubmissionData SelectData(int? jobId, int? contactId, int? personId, int? personSubmissionLevelId)
        {
            // A single DAO call returns every related set as embedded XML plus a few scalar
            // values.
            var dataHelper = _dao.SelectPersonSubmissionData(jobId, contactId, personId, personSubmissionLevelId);

            // A null helper means nothing was found, and callers then receive null rather than an
            // empty data object.
            if (dataHelper == null) return null;

            // Fields filled with MapXmlFirstData hold a single object, such as Job, Contact,
            // MarketingEventData and MarketedSubmission. The others receive whole collections from
            // MapXmlData.
            return new PersonSubmissionData
                         {
                             PostingHistory = XmlDataHelper.MapXmlData<IPersonSubmissionPostingHistory>(dataHelper.PostingHistoryData),
                             PostingHistoryDocument = XmlDataHelper.MapXmlData<IDocument>(dataHelper.PostingHistoryDocumentData),
                             RecordSource = XmlDataHelper.MapXmlData<IRecordSource>(dataHelper.RecordSourceData),
                             RecordLinkRecipient = XmlDataHelper.MapXmlData<IRecordLink>(dataHelper.RecordLinkRecipientData),
                             Job = XmlDataHelper.MapXmlFirstData<IJob>(dataHelper.JobData), 
                             Contact = XmlDataHelper.MapXmlFirstData<ICompanyContact>(dataHelper.ContactData),
                             Contacts = XmlDataHelper.MapXmlData<ICompanyContact>(dataHelper.ContactsData),
                             Submissions = XmlDataHelper.MapXmlData<IPersonSubmission>(dataHelper.SubmissionData),
                             RecipientContacts = XmlDataHelper.MapXmlData<IRecordLink>(dataHelper.RecipientContactData),
                             LastMarketedToDate = dataHelper.LastMarketedToDate,
                             PersonExclusions = XmlDataHelper.MapXmlData<IPersonExclusion>(dataHelper.PersonExclusionData),
                             CustomFieldValues = XmlDataHelper.MapXmlData<IUserFieldValue>(dataHelper.CustomFieldValueData),
                             MarketingEventData = XmlDataHelper.MapXmlFirstData<ICvMarketingEvent>(dataHelper.MarketingEventData),
                             MarketedSubmission = XmlDataHelper.MapXmlFirstData<IPersonSubmission>(dataHelper.MarketedSubmissionData),
                             InactiveStartDate = dataHelper.InactiveStartDate,
                             InactiveEndDate = dataHelper.InactiveEndDate
                         };
        }

        public ICollection<IPersonSubmission> SelectForContact(int contactId, bool liveOnly = false)
        {
            // Select later sets the same ID, because it is passed as companyContactId with no
            // person or job.
            LoadedRecordId = contactId;
            return Select(null, null, null, liveOnly, contactId, null, CompliantLevel.None, null, null);
        }

        public ICollection<IPersonSubmission> SelectForPerson(int personId, bool liveOnly = false)
        {
            LoadedRecordId = personId;
            return Select(personId, null, null, liveOnly, null, null, CompliantLevel.None, null, null);
        }

        public ICollection<IPersonSubmission> SelectForMarketingEvent(int marketingEventId)
        {
            // Select sets LoadedRecordId to 0 here, because no person, job, contact or company
            // filter is given.
            return Select(null, null, null, false, null, null, CompliantLevel.None, marketingEventId, null);
        }

        public ICollection<IPersonSubmission> SelectForLead(int leadId)
        {
            // As with marketing events, LoadedRecordId ends up as 0 for a lead-only search.
            return Select(null, null, null, false, null, null, CompliantLevel.None, null, leadId);
        }

        /// <summary>
        /// Works only on items already loaded into Items and does not query the store. The result
        /// starts at None, so a person with no loaded submissions yields None.
        /// </summary>
        public PersonSubmissionLevelRecordType GetMaximumLevelForPerson(int personId)
        {
            var max = PersonSubmissionLevelRecordType.None;
            foreach (var p in Items)
            {
                // Compares the enum's underlying values, so the highest-numbered level held by any
                // of the person's items wins.
                if (p.PersonId == personId && max < p.RecordType) max = p.RecordType;
            }
            return max;
        }

        public IPersonSubmission ItemByJobAndPersonId(int jobId, int personId)
        {
            // Returns the first loaded item that matches, whatever its level. Use
            // ItemByPersonJobAndSubmissionLevel when the level matters.
            foreach (var i in Items)
                if (i.JobId == jobId && i.PersonId == personId) return i;
            return null;
        }

        public IPersonSubmission ItemByPersonJobAndSubmissionLevel(int personId, int jobId, PersonSubmissionLevelRecordType submissionLevel)
        {
            // Adds the submission level to the match, so one person and job can hold separate
            // items per level.
            foreach (var i in Items)
                if (i.PersonId == personId && i.JobId == jobId && i.RecordType == submissionLevel) return i;
            return null;
        }

        /// <summary>
        /// Submits many people to one job in a single DAO call and returns the DAO's integer
        /// result.
        /// </summary>
        public int BulkSubmitInsert(int jobId, int statusListItemId, IEnumerable<int> personIdList, string notes, PersonSubmissionLevelRecordType submissionLevel)
        {
            // The creating user is taken from the static user proxy, not from the userProxy given
            // to the constructor. The person IDs travel as one string built by ListHelper, and the
            // level is sent as a byte.
            return _dao.BulkSubmitInsert(jobId, StaticUserProxy.UserProxy.User.Id, statusListItemId, ListHelper.ConvertIntListToCommaString(personIdList), notes, (byte)submissionLevel);
        }

        /// <summary>
        /// Adds the given level to every loaded item for the person and job, not just the first.
        /// Nothing is persisted here.
        /// </summary>
        public void AssignLevel(int personId, int? jobId, IPersonSubmissionLevel submissionLevel)
        {
            foreach (var i in Items)
            {
                if (i.PersonId == personId && i.JobId == jobId) i.AddLevel(submissionLevel);
            }
        }


        public IPersonSubmission GetOrLoadItemByJobAndPersonId(int jobId, int personId, int? cvMarketedEventId)
        {
            // The cache check ignores cvMarketedEventId, so an already loaded item for the job and
            // person is returned even if it belongs to another marketing event.
            var item = ItemByJobAndPersonId(jobId, personId);
            if (item != null) return item;

            // Uses the marketing event as an extra filter. As a side effect, this call also sets
            // LoadedRecordId to personId.
            var returnResults = Select(personId, jobId, null, false, null, null, CompliantLevel.None, cvMarketedEventId, null).ToList();
            // Only a single unambiguous match is cached and returned. Zero results or two or more
            // results both give null, and nothing is added to Items.
            if (returnResults.Count == 1)
            {
                item = returnResults[0];
                AddItem(item, false);
                return item;
            }

            return null;
        }

        public bool UpdateSubmissionSource(int submissionId, int? recordSourceId, int modifiedUserId)
        {
            // Sets or clears the record source on one submission. The DAO's boolean result is
            // returned unchanged.
            return _dao.UpdateSource(submissionId, recordSourceId, modifiedUserId);
        }

        /// <summary>
        /// submissionLevel is not sent to the DAO. Only the SubmissionWarningData constructor
        /// receives it, together with gracePeriodMonths.
        /// </summary>
        public ISubmissionWarningData SelectSubmissionWarningData(int personId, int? jobId, int? contactId, int? lineManagerContactId, int? gracePeriodMonths, PersonSubmissionLevelRecordType submissionLevel, bool forceContactIds)
        {
            var warningDataHelper = _dao.SelectSubmissionWarningData(personId, jobId, contactId, lineManagerContactId, gracePeriodMonths, forceContactIds);
            // No helper from the DAO means no warning data, and the caller receives null.
            if (warningDataHelper == null) return null;
            return new SubmissionWarningData(gracePeriodMonths, submissionLevel)
                       {
                           PersonId = personId,
                           JobId = jobId.GetValueOrDefault(),
                           JobStatus = (JobStatus) warningDataHelper.JobStatus,
                           CompanyId = warningDataHelper.CompanyId,
                           CompanyContactId = warningDataHelper.CompanyContactId,
                           WorkingForCompanyContactId = warningDataHelper.WorkingForCompanyContactId,
                           HasBankAccount = warningDataHelper.HasBankAccount,
                           JobType =  warningDataHelper.JobType.HasValue ? (JobType?)warningDataHelper.JobType : null,
                           HasBirthDate = warningDataHelper.HasBirthDate,
                           Person = XmlDataHelper.MapXmlFirstData<IPerson>(warningDataHelper.PersonData),
                           Exclusions = XmlDataHelper.MapXmlData<IPersonExclusion>(warningDataHelper.ExclusionData),
                           ComplianceItems = XmlDataHelper.MapXmlData<IComplianceItem>(warningDataHelper.ComplianceItemData),
                           GlobalComplianceItems = XmlDataHelper.MapXmlData<IComplianceItem>(warningDataHelper.GlobalComplianceItemData),
                           CustomFieldValues = XmlDataHelper.MapXmlData<IUserFieldValue>(warningDataHelper.CustomFieldValueData),
                           References = XmlDataHelper.MapXmlData<IReference>(warningDataHelper.ReferenceData),
                           CustomFields = XmlDataHelper.MapXmlData<IUserField>(warningDataHelper.CustomFieldData),
                           CustomFieldDocuments = XmlDataHelper.MapXmlData<IDocument>(warningDataHelper.CustomFieldDocumentData),
                           PersonVisas = XmlDataHelper.MapXmlData<IPersonVisa>(warningDataHelper.PersonVisaData),
                           Placements = XmlDataHelper.MapXmlData<IPlacement>(warningDataHelper.PlacementData),
                           RebateStages = XmlDataHelper.MapXmlData<IRebateStage>(warningDataHelper.RebateStageData),
                           Interviews = XmlDataHelper.MapXmlData<IInterview>(warningDataHelper.InterviewData),
                           JobOffers = XmlDataHelper.MapXmlData<IJobOffer>(warningDataHelper.JobOfferData),
                           PermissionOverrideLog =
                               XmlDataHelper.MapXmlFirstData<IPermissionOverrideLog>(warningDataHelper.PermissionOverrideLogData),
                           JobCountryId = warningDataHelper.JobCountryId,
                           PrimaryNationalityId = warningDataHelper.PrimaryNationalityId,
                           SecondaryNationalityId = warningDataHelper.SecondaryNationalityId,
                           PublicSector = warningDataHelper.PublicSector,
                           PrivateSector = warningDataHelper.PrivateSector,
                           NotForProfitSector = warningDataHelper.NotForProfitSector,
                           PermanentWorkRequired = warningDataHelper.PermanentWorkRequired,
                           ContractWorkRequired = warningDataHelper.ContractWorkRequired,
                           TemporaryWorkRequired = warningDataHelper.TemporaryWorkRequired,
                           WorkType = warningDataHelper.WorkType.HasValue ? (WorkType?)warningDataHelper.WorkType : null,
                           CompanySector = warningDataHelper.CompanySector.HasValue ? (BusinessSector?)warningDataHelper.CompanySector : null,
                           InactiveStartDate = warningDataHelper.InactiveStartDate,
                           InactiveEndDate = warningDataHelper.InactiveEndDate,
                           MaximumNumberOfCvsToSend = warningDataHelper.MaximumNumberOfCvsToSend,
                           CvSendDeadlineDateTime = warningDataHelper.CvSendDeadlineDateTime,
                           ApplicantRecordStatus = (RecordStatus) warningDataHelper.ApplicantRecordStatus,
                           CvSubmissionCount = warningDataHelper.CvSubmissionCount,
                           CompanyName = warningDataHelper.CompanyName,
                           CountryName = warningDataHelper.CountryName,
                           InactiveStatusNotes = warningDataHelper.InactiveStatusNotes,
                           RecruitmentExclusionStatus = (RecruitmentExclusionStatus) warningDataHelper.RecruitmentExclusionStatus,
                           JobRecordStatus =
                               warningDataHelper.JobRecordStatus.HasValue
                                   ? (RecordStatus) warningDataHelper.JobRecordStatus
                                   : default(RecordStatus),
                           CompanyRecordStatus =
                               warningDataHelper.CompanyRecordStatus.HasValue
                                   ? (RecordStatus) warningDataHelper.CompanyRecordStatus
                                   : default(RecordStatus),
                           ContactRecordStatus =
                               warningDataHelper.ContactRecordStatus.HasValue
                                   ? (RecordStatus) warningDataHelper.ContactRecordStatus
                                   : default(RecordStatus),
                           CompanyWarningNote = warningDataHelper.CompanyWarningNote,
                           ContactWarningNote = warningDataHelper.ContactWarningNote,
                           WorkingForContactWarningNote = warningDataHelper.WorkingForContactWarningNote,
                           ApplicantWarningNote = warningDataHelper.ApplicantWarningNote,
                           ContactFirstName = warningDataHelper.ContactFirstName,
                           ContactLastName = warningDataHelper.ContactLastName,
                           WorkingForContactFirstName = warningDataHelper.WorkingForContactFirstName,
                           WorkingForContactLastName = warningDataHelper.WorkingForContactLastName
                       };
        }

        /// <summary>
        /// Creates the submission package for marketing a person to a company contact in one DAO
        /// call, and returns the DAO's result object unchanged.
        /// </summary>
        public ISubmissionMarketingInsertResult InsertSubmissionPackageForMarketing(int createdUserId, int personId, int companyContactId, 
            int? cvMarketingEventId, int? recordSourceId, string  submissionLevelNotes, int submissionLevelStatusListItemId, 
            PersonSubmissionLevelMethod sendMethod, SubmissionPostingStatus postingStatus, int documentId)
        {
            // sendMethod and postingStatus are sent as bytes, so their enum values must fit in a
            // byte.
            return _dao.InsertSubmissionPackageForMarketing(createdUserId, personId, companyContactId, cvMarketingEventId, recordSourceId, 
                submissionLevelNotes, submissionLevelStatusListItemId, (byte)sendMethod, (byte)postingStatus, documentId);
        }

        /// <summary>
        /// Creates marketing items for several people against one contact and marketing event. It
        /// returns one result per item as reported by the DAO.
        /// </summary>
        public ICollection<ICvMarketingMultiSubmissionResult> CreateMultiCvMarketingItemsForContact(int contactId, IEnumerable<int> personIdList, int userId, 
                int marketingEventId, int submissionLevelStatusId, string submissionNotes, bool asExternal)
        {
            // The person IDs are joined into a single string for the DAO, and an empty sequence
            // produces whatever ListHelper returns for no items.
            return _dao.CreateMultiCvMarketingItemsForContact(contactId, ListHelper.ConvertIntListToCommaString(personIdList), 
                    userId, marketingEventId, submissionLevelStatusId, submissionNotes, asExternal);
        }

        /// <summary>
        /// Moves the listed submissions to another job. The modifying user comes from the static
        /// user proxy.
        /// </summary>
        public bool UpdateJobId(IEnumerable<int> personSubmissionIdList, int jobId)
        {
            return _dao.UpdateJobId(StaticUserProxy.UserProxy.User.Id, ListHelper.ConvertIntListToCommaString(personSubmissionIdList), jobId);
        }

        public ICollection<IPersonSubmission> SelectMarketingEventSubmissionDetails(int? id, int? excludeAssignedJobId)
        {
            // Updates are disabled before loading, which affects the manager for the rest of its
            // use and not just this query.
            DisableUpdates();
            // Passes excludeAssignedJobId through to the DAO as a filter. How it is applied is
            // decided by the DAO.
            return RunToListAdaptor(() => _dao.SelectMarketingEventSubmissionDetails(id, excludeAssignedJobId), false);
        }

        protected override IBaseDataValidator<IPersonSubmission> GetDataValidator()
        {
            // Each call creates a new validator bound to this manager instance.
            return new Validators.PersonSubmissionValidator(this);
        }
    }
}
