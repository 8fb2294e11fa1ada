/*
 * Reads interview records through an interview DAO and turns each result into IInterview objects
 * with the base manager's RunToAdaptor and RunToListAdaptor helpers. The SelectFor methods store
 * the parent record id in LoadedRecordId and take the current user id from StaticUserProxy before
 * querying. Compound reads (interview data, e-mail data) come back as XML fragments that
 * XmlDataHelper maps into typed lists or single objects. Counting, latest-interview lookup and
 * interview renumbering work only on the already loaded Items collection and never query the DAO.
 */
namespace Ixledor.Dramevio.BusinessLogic
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    using Common.BusinessObjects;
    using Common.DataProxies;
    using Common.Lib.Helpers;
    using Common.Lib.Infrastructure;

    using Common.Interfaces.BusinessObjects;
    using Common.Interfaces.DataAccessObjects;
    using Common.Interfaces.Validators;

    using Common.Lib.Enums;

    using Common.Interfaces.Adaptors;
    using Dramevio.BusinessObjects;
    using Common.Managers;
    using Dramevio.Interfaces.Common.BusinessObjects;
    using Dramevio.Interfaces.Jobs.BusinessObjects;
    using Dramevio.Interfaces.Jobs.BusinessLogic;
    using Dramevio.Interfaces.Jobs.DataAccessObjects;
    using Dramevio.Interfaces.Jobs.DataTransferObjects;
    using Dramevio.Interfaces.Notifications.BusinessObjects;
    using Dramevio.Interfaces.Companies.BusinessObjects;
    using Dramevio.Lib.Common;
    using Dramevio.Adaptors;
    using Dramevio.DataAccessObjects;
    using Dramevio.Validators;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;

    /// <summary>
    /// Manager for interview records that adds interview-specific queries, feedback access and
    /// in-memory helpers on top of the generic select, adapt and validate flow of
    /// BaseBusinessObjectManager.
    /// </summary>
    public class InterviewManager : BaseBusinessObjectManager<IInterview, Interview, IInterviewSelectDto, IInterviewDto>, IInterviewManager
    {
        #region Private members

        /// <summary>
        /// The same DAO object the base class holds as Dao, kept with its interview type so the
        /// interview-specific queries can be called without a cast.
        /// </summary>
        private readonly IInterviewDao _dao;

        #endregion

        #region Constructors

        /// <summary>
        /// Chains to the DAO constructor with a new DAO and adaptor, passing no option mode or user
        /// proxy.
        /// </summary>
        public InterviewManager()
            :
            this(new InterviewDao(), new InterviewAdaptor())
        {
            this._dao = (IInterviewDao)this.Dao;
        }

        /// <summary>
        /// This is the only constructor that sets NewRecordInsertPosition to Beginning; the other
        /// constructors leave the base default.
        /// </summary>
        public InterviewManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            :
            this(new InterviewDao(dataProxy), new InterviewAdaptor(), managerOptionMode)
        {
            this._dao = (IInterviewDao)this.Dao;
            this.NewRecordInsertPosition = NewRecordInsertPosition.Beginning;
        }

        public InterviewManager(	IUserProxy userProxy = null, 
            IDataProxy dataProxy = null, 
            ManagerOptionMode? managerOptionMode = null)
            :
            this(new InterviewDao(dataProxy), new InterviewAdaptor(), managerOptionMode, userProxy)
        {
            this._dao = (IInterviewDao)this.Dao;
        }

        /// <summary>
        /// Every other constructor chains here, so the DAO, adaptor, option mode and user proxy
        /// always reach the base class through this one.
        /// </summary>
        public InterviewManager(IInterviewDao dao, 
            ICommonWorkspaceAdaptor<IInterview, IInterviewSelectDto, IInterviewDto> adaptor = null, 
            ManagerOptionMode? managerOptionMode = null, 
            IUserProxy userProxy = null)
            :
            base(dao, adaptor, managerOptionMode, userProxy)
        {
            this._dao = dao;
            // Tags this manager with the interview table id, which the base class can use for
            // table-specific behaviour.
            this.TableId = (int)DramevioTableId.Interview;
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Runs the DAO lookup for one id, scoped by the current user id, and converts the result
        /// through the adaptor.
        /// </summary>
        public IInterview SelectFirst(int id, int? currentUserId)
        {
            return this.RunToAdaptor(() => this._dao.SelectFirst(id, currentUserId));
        }

        /// <summary>
        /// Chooses a DAO query by which keys are set; when exactly one of person, job, company or
        /// company contact is set, a narrower query is used.
        /// </summary>
        public ICollection<IInterview> Select(int? currentUserId, int? personId, int? jobId, int? companyId, int? companyContactId, DateTime? startDate, DateTime? endDate, int? startRowNumber = null, int? endRowNumber = null, string filterText = null, bool includeHistoric = true)
        {
            // Company only: for example companyId 12 with every other key null goes to
            // SelectInterviewCompany; filterText is not passed in this branch or the next three.
            if(personId == null && jobId == null && companyContactId == null && companyId != null)
            {
                return this.RunToListAdaptor(() => this._dao.SelectInterviewCompany(currentUserId, companyId.Value, startDate, endDate, startRowNumber, endRowNumber, includeHistoric));
            }
            if(personId == null && jobId == null && companyContactId != null && companyId == null)
            {
                return this.RunToListAdaptor(() => this._dao.SelectInterviewCompanyContact(currentUserId, companyContactId.Value, startDate, endDate, startRowNumber, endRowNumber, includeHistoric));
            }
            if(personId == null && jobId != null && companyContactId == null && companyId == null)
            {
                return this.RunToListAdaptor(() => this._dao.SelectInterviewJob(currentUserId, jobId.Value, startDate, endDate, startRowNumber, endRowNumber, includeHistoric));
            }
            if(personId != null && jobId == null && companyContactId == null && companyId == null)
            {
                return this.RunToListAdaptor(() => this._dao.SelectInterviewApplicant(currentUserId, personId.Value, startDate, endDate, startRowNumber, endRowNumber, includeHistoric));
            }
            // Fallback when no key is set or two or more are set; only this query receives
            // filterText, followed by a trailing null argument.
            return this.RunToListAdaptor(() => this._dao.Select(currentUserId, personId, jobId, companyId, companyContactId, startDate, endDate, startRowNumber, endRowNumber, filterText, includeHistoric, null));
        }

        /// <summary>
        /// Always uses the general DAO id query, so filterText is passed whichever single key is
        /// set; tableId is cast to int and sent as the last argument.
        /// </summary>
        public ICollection<int> SelectIds(int? currentUserId, int? personId, int? jobId, int? companyId, int? companyContactId, DateTime? startDate, DateTime? endDate, DramevioTableId tableId, string filterText = null, bool includeHistoric = true)
        {
            var dataIds = _dao.SelectIds(currentUserId, personId, jobId, companyId, companyContactId, startDate, endDate, filterText, includeHistoric, null, (int?)tableId);
            // A null DAO result stays null for the caller instead of becoming an empty list.
            if(dataIds == null) return null;
            return XmlDataHelper.GetValueList<int>(dataIds);
        }

        /// <summary>
        /// Sets LoadedRecordId before selecting; with only jobId set, Select takes the job branch,
        /// so filterText has no effect here. Needs StaticUserProxy to hold a user, or reading its
        /// Id throws.
        /// </summary>
        public ICollection<IInterview> SelectForJob(int jobId, DateTime? startDate, DateTime? endDate, int? startRowNumber = null, int? endRowNumber = null, string filterText = null, bool includeHistoric = true)
        {
            this.LoadedRecordId = jobId;
            return this.Select(StaticUserProxy.UserProxy.User.Id, null, jobId, null, null, startDate, endDate, startRowNumber, endRowNumber, filterText, includeHistoric);
        }

        public ICollection<int> SelectIdsForJob(int jobId, DateTime? startDate, DateTime? endDate, DramevioTableId tableId, string filterText = null, bool includeHistoric = true)
        {
            // The date range is passed through, as in the other SelectIdsFor methods.
            return this.SelectIds(StaticUserProxy.UserProxy.User.Id, null, jobId, null, null, startDate, endDate, tableId, filterText, includeHistoric);
        }

        /// <summary>
        /// Calls the company query directly, the same query Select would pick for a company-only
        /// call, so filterText is not applied.
        /// </summary>
        public ICollection<IInterview> SelectForCompany(int companyId, DateTime? startDate, DateTime? endDate, int? startRowNumber = null, int? endRowNumber = null, string filterText = null, bool includeHistoric = true)
        {
            this.LoadedRecordId = companyId;
            return this.RunToListAdaptor(() => this._dao.SelectInterviewCompany(StaticUserProxy.UserProxy.User.Id, companyId, startDate, endDate, startRowNumber, endRowNumber, includeHistoric));
        }

        /// <summary>
        /// Unlike SelectForCompany, this goes through SelectIds, so filterText does reach the DAO.
        /// </summary>
        public ICollection<int> SelectIdsForCompany(int companyId, DateTime? startDate, DateTime? endDate, DramevioTableId tableId, string filterText = null, bool includeHistoric = true)
        {
            return this.SelectIds(StaticUserProxy.UserProxy.User.Id, null, null, companyId, null, startDate, endDate, tableId, filterText, includeHistoric);
        }

        /// <summary>
        /// Stores the contact id as LoadedRecordId and queries interviews for that company contact,
        /// without filterText.
        /// </summary>
        public ICollection<IInterview> SelectForContact(int contactId, DateTime? startDate, DateTime? endDate, int? startRowNumber = null, int? endRowNumber = null, string filterText = null, bool includeHistoric = true)
        {
            this.LoadedRecordId = contactId;
            return this.RunToListAdaptor(() => this._dao.SelectInterviewCompanyContact(StaticUserProxy.UserProxy.User.Id, contactId, startDate, endDate, startRowNumber, endRowNumber, includeHistoric));
        }

        public ICollection<int> SelectIdsForContact(int contactId, DateTime? startDate, DateTime? endDate, DramevioTableId tableId, string filterText = null, bool includeHistoric = true)
        {
            return this.SelectIds(StaticUserProxy.UserProxy.User.Id, null, null, null, contactId, startDate, endDate, tableId, filterText, includeHistoric);
        }

        /// <summary>
        /// Routes through Select with only personId set, which picks the applicant query.
        /// </summary>
        public ICollection<IInterview> SelectForPerson(int personId, DateTime? startDate, DateTime? endDate, int? startRowNumber = null, int? endRowNumber = null, string filterText = null, bool includeHistoric = true)
        {
            this.LoadedRecordId = personId;
            return this.Select(StaticUserProxy.UserProxy.User.Id, personId, null, null, null, startDate, endDate, startRowNumber, endRowNumber, filterText, includeHistoric);
        }

        public ICollection<int> SelectIdsForPerson(int personId, DateTime? startDate, DateTime? endDate, DramevioTableId tableId, string filterText = null, bool includeHistoric = true)
        {
            return this.SelectIds(StaticUserProxy.UserProxy.User.Id, personId, null, null, null, startDate, endDate, tableId, filterText, includeHistoric);
        }

        /// <summary>
        /// Filters the loaded Items in memory with no DAO call; the result is a new collection,
        /// empty when nothing matches or nothing has been loaded.
        /// </summary>
        public ICollection<IInterview> ItemsBySubmissionId(int personSubmissionId)
        {
            var items = new Collection<IInterview>();
            foreach(IInterview item in this.Items)
            {
                if(item.PersonSubmissionId == personSubmissionId)
                {
                    items.Add(item);
                }
            }
            return items;
        }

        /// <summary>
        /// Loads every related set for an interview screen in one DAO call, using whichever of the
        /// optional ids are given.
        /// </summary>
        public IInterviewData InterviewDataSelect(int? jobId, int? personSubmissionId, int? personId, int userId, int? interviewId, int? personSubmissionLevelId)
        {
            var interviewDataSelect = this._dao.InterviewDataSelect(jobId, personSubmissionId, personId, userId, interviewId, personSubmissionLevelId);
            // A null DAO result gives null; otherwise each XML column is mapped, with
            // MapXmlFirstData used for the parts that hold a single object (submission, marketed
            // submission, marketing event).
            return interviewDataSelect == null ? null : new InterviewData
                                                            {
                                                                Contacts = XmlDataHelper.MapXmlData<ICompanyContact>(interviewDataSelect.ContactData),
                                                                Addresses = XmlDataHelper.MapXmlData<IAddressLink>(interviewDataSelect.AddressData),
                                                                InterviewContacts = XmlDataHelper.MapXmlData<IRecordLink>(interviewDataSelect.InterviewContactData),
                                                                RecordLinkInterviewers = XmlDataHelper.MapXmlData<IRecordLink>(interviewDataSelect.RecordLinkInterviewersData),
                                                                Jobs = XmlDataHelper.MapXmlData<IJob>(interviewDataSelect.JobData),
                                                                Interviews = XmlDataHelper.MapXmlData<IInterview>(interviewDataSelect.InterviewData),
                                                                TimeSlots = XmlDataHelper.MapXmlData<IInterviewTimeSlot>(interviewDataSelect.TimeSlotData),
                                                                Interviewees = XmlDataHelper.MapXmlData<ICompanyContact>(interviewDataSelect.IntervieweeData),
                                                                Submission = XmlDataHelper.MapXmlFirstData<IPersonSubmission>(interviewDataSelect.SubmissionData),
                                                                MarketedSubmission = XmlDataHelper.MapXmlFirstData<IPersonSubmission>(interviewDataSelect.MarketedSubmissionData),
                                                                People = XmlDataHelper.MapXmlData<IJobPerson>(interviewDataSelect.PersonData),
                                                                Notifications = XmlDataHelper.MapXmlData<INotification>(interviewDataSelect.NotificationData),
                                                                MarketingEvent = XmlDataHelper.MapXmlFirstData<ICvMarketingEvent>(interviewDataSelect.MarketingEventData)
                                                };
        }
        #endregion

        /// <summary>
        /// Scans the loaded Items for the person's interview with the greatest InterviewDateTime;
        /// the strict comparison keeps the first one found when dates are equal.
        /// </summary>
        public IInterview GetLatestInterviewForPersonById(int personId)
        {
            IInterview latestInterview = null;
            foreach(IInterview interview in this.Items)
            {
                if(interview.PersonId == personId)
                {
                    // InterviewDateTime is nullable, and a lifted comparison involving null is
                    // false, so if the first match has no date it stays the result and an undated
                    // later item never replaces a chosen one.
                    if(latestInterview == null || latestInterview.InterviewDateTime < interview.InterviewDateTime)
                    {
                        latestInterview = interview;
                    }
                }
            }
            return latestInterview;
        }

        /// <summary>
        /// Counts matches in the loaded Items only; a null submission id returns 0 without
        /// scanning.
        /// </summary>
        public int InterviewCount(int? personSubmissionId)
        {
            if(personSubmissionId.HasValue)
            {
                return this.Items.Count(interview => personSubmissionId.Value == interview.PersonSubmissionId);
            }
            return 0;
        }

        /// <summary>
        /// Builds the data for an interview e-mail from one DAO call; the interview object is
        /// created through IoC and only its Id, CompanyName and JobTitle are filled.
        /// </summary>
        public IInterviewEmailData SelectEmailData(int interviewId)
        {
            var interviewEmailDataSelect = this._dao.SelectEmailData(interviewId);
            var interview = IoC.Resolve<IInterview>();
            interview.Id = interviewEmailDataSelect.Id;
            interview.CompanyName = interviewEmailDataSelect.CompanyName;
            interview.JobTitle = interviewEmailDataSelect.JobTitle;
            // Recipient contacts are mapped as a list, while only the first person in the person
            // XML is used.
            return new InterviewEmailData
                    {
                       Interview = interview,
                       RecipientContacts = XmlDataHelper.MapXmlData<ICompanyContact>(interviewEmailDataSelect.RecipientContactData),
                       Person = XmlDataHelper.MapXmlFirstData<IPerson>(interviewEmailDataSelect.PersonData)
                   };
        }

        /// <summary>
        /// Renumbers the loaded interviews of one submission from 1 upwards in date order, changing
        /// the items in place without saving them.
        /// </summary>
        public void SynchroniseInterviewNumber(int personSubmissionId)
        {
            var interviews = this.Items.Where(item => item.PersonSubmissionId == personSubmissionId).ToList();
            var i = 1;
            // An interview with no date is ordered by its creation time; for example A dated day
            // 3, B undated but created day 1 and C dated day 10 become B=1, A=2, C=3. OrderBy is
            // stable, so equal times keep their Items order.
            foreach(var interview in interviews.OrderBy(o => o.InterviewDateTime ?? o.CreatedDateTime).ToList())
            {
                interview.InterviewNumber = i;
                i += 1;
            }
        }

        /// <summary>
        /// Passes the table id as an int and both flags unchanged to the DAO, then converts the
        /// rows with FeedbackAdaptor.
        /// </summary>
        public IEnumerable<IFeedback> SelectFeedback(DramevioTableId tableId, int recordId, bool whereFeedbackExists = true, bool isFeedbackContact = true)
        {
            return FeedbackAdaptor.ToFeedbackList(this._dao.SelectFeedback((int)tableId, recordId, whereFeedbackExists, isFeedbackContact));
        }

        /// <summary>
        /// Converts the feedback to a DTO and returns the DAO's success flag as is.
        /// </summary>
        public bool UpdateFeedback(IFeedback feedback, int modifiedUserId)
        {
            return this._dao.UpdateFeedback(FeedbackAdaptor.ToFeedbackDto(feedback), modifiedUserId);
        }

        /// <summary>
        /// Thin wrapper that exposes the company-contact query with its parameters unchanged.
        /// </summary>
        public ICollection<IInterview> SelectInterviewCompanyContact(int? currentUserId, int companyContactId, DateTime? startDate, DateTime? endDate, int? startRowNumber, int? endRowNumber, bool? includeHistoric)
        {
            return this.RunToListAdaptor(() => this._dao.SelectInterviewCompanyContact(currentUserId, companyContactId, startDate, endDate, startRowNumber, endRowNumber, includeHistoric));
        }

        public ICollection<IInterview> SelectInterviewCompany(int? currentUserId, int companyId, DateTime? startDate, DateTime? endDate, int? startRowNumber, int? endRowNumber, bool? includeHistoric)
        {
            return this.RunToListAdaptor(() => this._dao.SelectInterviewCompany(currentUserId, companyId, startDate, endDate, startRowNumber, endRowNumber, includeHistoric));
        }

        /// <summary>
        /// Takes personId before currentUserId, the reverse of the DAO's order, and swaps them back
        /// in the call.
        /// </summary>
        public ICollection<IInterview> SelectInterviewApplicant(int personId, int? currentUserId, DateTime? startDate, DateTime? endDate, int? startRowNumber, int? endRowNumber, bool? includeHistoric)
        {
            return this.RunToListAdaptor(() => this._dao.SelectInterviewApplicant(currentUserId, personId, startDate, endDate, startRowNumber, endRowNumber, includeHistoric));
        }

        public ICollection<IInterview> SelectInterviewJob(int? currentUserId, int jobId, DateTime? startDate, DateTime? endDate, int? startRowNumber, int? endRowNumber, bool? includeHistoric)
        {
            return this.RunToListAdaptor(() => this._dao.SelectInterviewJob(currentUserId, jobId, startDate, endDate, startRowNumber, endRowNumber, includeHistoric));
        }

        /// <summary>
        /// Criteria query for API callers; each id list is flattened to a comma-separated string
        /// before it reaches the DAO, while dates, draft flag and row range pass through unchanged.
        /// </summary>
        public IEnumerable<IInterview> ApiFromCriteriaSelect(
            DateTime? createdFromDateTime,
            DateTime? createdToDateTime,
            DateTime? modifiedFromDateTime,
            DateTime? modifiedToDateTime,
            IEnumerable<int> createdUserIdList,
            IEnumerable<int> statusIdList,
            IEnumerable<int> companyIdList,
            bool? includeDraft,
            int? startRowNumber,
            int? endRowNumber)
        {
            return this.RunToListAdaptor(() => this._dao.ApiFromCriteriaSelect(
                createdFromDateTime,
                createdToDateTime,
                modifiedFromDateTime,
                modifiedToDateTime,
                ListHelper.ConvertIntListToCommaString(createdUserIdList),
                ListHelper.ConvertIntListToCommaString(statusIdList),
                ListHelper.ConvertIntListToCommaString(companyIdList),
                includeDraft,
                startRowNumber,
                endRowNumber)
            );
        }

        #region Protected methods

        /// <summary>
        /// The validator is given this manager, so validation can consult the manager's state.
        /// </summary>
        protected override IBaseDataValidator<IInterview> GetDataValidator()
        {
            return new InterviewValidator(this);
        }
        #endregion
    }
}
