using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Transactions;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.DataProxies.Helpers;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Placements;
using Ixledor.Dramevio.Validators;
using Ixledor.Common.Lib.Infrastructure;
using Serialisers = Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessObjects;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class JobManager : BaseMainRecordBusinessObjectManager<IJob, Job, IJobSelectDto, IJobDto>, IJobManager
    {
        private readonly IJobDao _dao;

        /// <summary>
        /// Default constructor for creation of <see cref="JobManager"/> object
        /// </summary>
        public JobManager()
            : this(new JobDao(userId: StaticUserProxy.UserProxy.User.Id),
                   new JobAdaptor(),
                   ManagerOptionMode.Default)
        {
            // The DAO is read back from the base class, which holds the instance created in the
            // chained constructor.
            _dao = (IJobDao) Dao;
        }

        /// <summary>
        /// Initiate new instance of <see cref="JobManager"/> object
        /// </summary>
        /// <param name="userProxy">Proxy that contains the identity and state of current user</param>
        /// <param name="dataProxy">Test only: warning - parameter hides the DAO this BLL object should ideally use.</param>
        /// <param name="managerOptionMode">option(s) that this manager can work under</param>
        public JobManager(IUserProxy userProxy = null,
                          IDataProxy dataProxy = null,
                          ManagerOptionMode? managerOptionMode = null)
            : this(new JobDao(dataProxy, userId: StaticUserProxy.UserProxy.User.Id),
                   new JobAdaptor(),
                   managerOptionMode,
                   userProxy)
        {
            _dao = (IJobDao) Dao;
        }

        /// <summary>
        /// Test constructor for job manager. Allows injection of DAO and workspace adaptor
        /// </summary>
        /// <param name="dao">Test only injected DAO</param>
        /// <param name="adaptor">Test only injected adaptor</param>
        /// <param name="managerOptionMode">option(s) that this manager can work under</param>
        /// <param name="userProxy">user proxy</param>
        public JobManager(IJobDao dao,
                          ICommonWorkspaceAdaptor<IJob, IJobSelectDto, IJobDto> adaptor,
                          ManagerOptionMode? managerOptionMode = null,
                          IUserProxy userProxy = null)
            : base(dao,
                   adaptor,
                   managerOptionMode,
                   userProxy)
        {
            _dao = dao;
            // Sets the table id used by the base class for this record type.
            TableId = (int) DramevioTableId.Job;
        }

        /// <summary>
        /// Indicates whether estimated value recalculations should always occur or not
        /// </summary>
        public bool IsEstimatedValueUpdated
        {
            get { return _dao.IsEstimatedValueUpdated; }
            set { _dao.IsEstimatedValueUpdated = value; }
        }

        /// <summary>
        /// Selects only a single record from the database.
        /// </summary>
        /// <param name="id">primary Key of record to select</param>
        /// <param name="userId">user make the select</param>
        /// <param name="currencyId">currency to optionally convert financial values to</param>
        /// <param name="isApi">isApi</param>
        /// <returns></returns>
        public IJob SelectFirst(int id, int? userId, int? currencyId, bool isApi = false)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id, currencyId, isApi));
        }

        /// <summary>
        /// Selects records from the database using filter params
        /// </summary>
        /// <param name="companyId">company id</param>
        /// <param name="companyContactId">company contact id</param>
        /// <param name="openOnly">open only flag</param>
        /// <param name="workType">work type flag</param>
        /// <param name="ownerUserId">owner user id</param>
        /// <param name="needAmending">needs attention</param>
        /// <param name="assignedPersonId">assigned person id</param>
        /// <param name="createdFromDate">created from date</param>
        /// <param name="createdToDate">created to date</param>
        /// <param name="agencyCompanyId">agency company id</param>
        /// <param name="currencyId">currency id</param>
        /// <param name="includeLive">include live flag</param>
        /// <param name="includeClosed">include closed flag</param>
        /// <param name="startRow">first row</param>
        /// <param name="endRow">last row</param>
        /// <returns></returns>
        public ICollection<IJob> Select(int? companyId,
                                                 int? companyContactId,
                                                 bool openOnly,
                                                 WorkType? workType,
                                                 int? ownerUserId,
                                                 bool needAmending,
                                                 int? assignedPersonId,
                                                 int? currencyId,
                                                 DateTime? createdFromDate = null,
                                                 DateTime? createdToDate = null,
                                                 int? agencyCompanyId = null,
                                                 bool includeLive = true,
                                                 bool includeClosed = true,
                                                 int? startRow = null,
                                                 int? endRow = null)
        {
            return RunToListAdaptor(() => _dao.Select(companyId, 
                                                      companyContactId, 
                                                      openOnly, 
                                                      workType.HasValue ? (byte?) workType : null, 
                                                      ownerUserId, 
                                                      needAmending, 
                                                      assignedPersonId, 
                                                      createdFromDate, 
                                                      createdToDate, 
                                                      agencyCompanyId, 
                                                      currencyId, 
                                                      includeLive, 
                                                      includeClosed, 
                                                      startRow:startRow, 
                                                      endRow:endRow));
        }

        /// <summary>
        /// Selects record ids from the database using filter params
        /// </summary>
        /// <param name="companyId">company id</param>
        /// <param name="companyContactId">company contact id</param>
        /// <param name="openOnly">open only flag</param>
        /// <param name="workType">work type flag</param>
        /// <param name="ownerUserId">owner user id</param>
        /// <param name="needAmending">needs attention</param>
        /// <param name="assignedPersonId">assigned person id</param>
        /// <param name="createdFromDate">created from date</param>
        /// <param name="createdToDate">created to date</param>
        /// <param name="agencyCompanyId">agency company id</param>
        /// <param name="currencyId">currency id</param>
        /// <param name="parameters">filter params</param>
        /// <returns></returns>
        public ICollection<int> SelectIds(int? companyId,
                                          int? companyContactId,
                                          bool openOnly,
                                          WorkType? workType,
                                          int? ownerUserId,
                                          bool needAmending,
                                          int? assignedPersonId,
                                          int? currencyId,
                                          IJobFilterParameters parameters,
                                          DateTime? createdFromDate = null,
                                          DateTime? createdToDate = null,
                                          int? agencyCompanyId = null)
        {
            var xml = _dao.SelectIds(companyId,
                                     companyContactId,
                                     openOnly,
                                     workType.HasValue ? (byte?)workType : null,
                                     ownerUserId,
                                     needAmending,
                                     assignedPersonId,
                                     createdFromDate,
                                     createdToDate,
                                     agencyCompanyId,
                                     currencyId,
                                     parameters.IncludeLive,
                                     parameters.IncludeClosed,
                                     parameters.IncludePermanent,
                                     parameters.IncludeContract,
                                     parameters.IncludeTemporary
                );

            // A null result from the query is passed through as null rather than an empty list, so
            // callers must check for null.
            return xml == null ? null : XmlDataHelper.GetValueList<int>(xml);
        }

        /// <summary>
        /// Returns all jobs (not restricted to the current user) that are currently active or has a status which is not system type canceled(29) or redundant(31).
        /// </summary>        
        /// <returns>A collection of all jobs (not restricted to the current user) for quick find.</returns>
        public ICollection<IJob> SelectAdvancedFind(string searchText, bool? activeState, int? associatedUserId,
                                                    bool includeAssociatedUserOwner = true,
                                                    bool includeAssociatedUserCreator = true,
                                                    bool includeAssociatedUserProcurer = true,
                                                    bool includePermanent = true,
                                                    bool includeContract = true,
                                                    bool includeTemporary = true)
        {
            DisableUpdates();
            string workTypes = null;
            // A narrowed list is built only when at least one work type is excluded; with all
            // three included workTypes stays null and no work-type filter is passed. With only
            // contract and temporary included the string is the contract and temporary enum values
            // joined by a comma. With none included it also stays null.
            if (!includePermanent || !includeContract || !includeTemporary)
            {
                if (includePermanent)
                {
                    workTypes = ((int) WorkType.Permanent).ToString();
                }

                if (includeContract)
                {
                    // The comma is added only after a value already exists, so the list never
                    // starts with a separator.
                    workTypes += (string.IsNullOrEmpty(workTypes) ? "" : ",") + ((int) WorkType.Contract);
                }

                if (includeTemporary)
                {
                    workTypes += (string.IsNullOrEmpty(workTypes) ? "" : ",") + ((int) WorkType.Temporary);
                }
            }

            return RunToListAdaptor(
                () => _dao.SelectAdvancedFind(searchText, activeState, workTypes, associatedUserId,
                                              includeAssociatedUserOwner, includeAssociatedUserCreator, includeAssociatedUserProcurer));
        }

        /// <summary>
        /// Basic list of jobs to support view
        /// </summary>
        /// <param name="idList">A comma-delimited list of job ids to retrieve - null if you want all ids</param>
        /// <param name="companyContactId">An optional contact ID - to indicate to include the person count in the results</param>
        /// <param name="companyId">Company id to optionally select only jobs assigned to just one company</param>
        /// <param name="isActive">Indicates whether to include only active or only inactive jobs in the returned results</param>
        /// <param name="ownerUserId">Owner of  the jobs</param>
        /// <returns>A collection of jobs, unpopulated with any full data</returns>
        public ICollection<IJob> SelectBasic(IEnumerable<int> idList, int? companyContactId, int? companyId,
                                             bool isActive, int? ownerUserId)
        {
            DisableUpdates();
            return RunToListAdaptor(
                () =>
                _dao.SelectBasic(ListHelper.ConvertIntListToCommaString(idList), companyContactId, companyId, isActive,
                                 ownerUserId));
        }

        /// <summary>
        /// Select a list of basic jobs with paging and filtering options.
        /// Used when serving api responses.
        /// </summary>
        /// <param name="statusListItemId">Current workflow status in the date to care about</param>
        /// <param name="startRow">Starting point for pager</param>
        /// <param name="endRow">Ending point for pager</param>
        /// <param name="fromDate">Filter by records from this date</param>
        /// <param name="sortColumn">Sorting by this column (defaults to LastModified)</param>
        /// <param name="sortOrder">Sorting order (defaults to Descending)</param>
        /// <returns>A collection of jobs, unpopulated with any full data</returns>
        public ICollection<IJob> SelectApiBasicPaged(int? statusListItemId, int? startRow = null, int? endRow = null,
                                                     DateTime? fromDate = null,
                                                     SortItemColumnType sortColumn = SortItemColumnType.ModifiedDate,
                                                     SortOrder sortOrder = SortOrder.Descending)
        {
            DisableUpdates();
            return RunToListAdaptor(
                () => _dao.SelectApiBasicPaged(statusListItemId, startRow, endRow, fromDate, (int) sortColumn,
                                               (byte) sortOrder));
        }

        /// <summary>
        /// Will select all person submissions where there candidates are to have an email sent AND who have not had marketing 
        /// material posted for them.
        /// </summary>
        /// <param name="jobId">job</param>
        /// <param name="submissionLevels">list of submission levels; if null, will use uit as an 'all' search</param>
        /// <param name="activeStatus">Selects submissions that are active or inactive status</param>
        /// <param name="statusIdList">List of submission_status_list_item, null for all</param>
        /// <returns>A collection of info about people</returns>
        public ICollection<ISubmissionEmailApplicant> SelectApplicantEmailSubmissions(int jobId,
            IEnumerable<int> submissionLevels,
            ThreeStateCheck activeStatus, IEnumerable<int> statusIdList)
        {
            var result = _dao.SelectApplicantEmailSubmissions(jobId,
                                                              ListHelper.ConvertIntListToCommaString(submissionLevels),
                                                              (byte) activeStatus,
                                                              ListHelper.ConvertIntListToCommaString(statusIdList));
            var emails = new Collection<ISubmissionEmailApplicant>();
            foreach (var dto in result)
            {
                emails.Add(new SubmissionEmailApplicant
                {
                    PersonId = dto.PersonId,
                    FirstName = dto.FirstName,
                    LastName = dto.LastName,
                    SubmissionLevel = (PersonSubmissionLevelRecordType) dto.SubmissionLevel,
                    IsActive = dto.IsActive,
                    StatusListItemId = dto.StatusListItemId,
                    StatusName = dto.StatusName,
                    EmailAddress = dto.EmailAddress,
                    Notes = dto.Notes,
                    PlacementStatus = (PlacementCalculatedStatus) dto.PlacementStatus
                });
            }

            return emails;
        }

        /// <summary>
        /// Gets the most recent CV Post object for this job, but only if it 
        /// has been drafted out (not yet sent). Should be no more than one such object.
        /// </summary>
        /// <param name="jobId">job</param>
        /// <returns>Object containing data about a posting operation, and a selection list for re-posting</returns>
        public ICvSubmissionPostingData SelectCvDraftSubmissionForJob(int jobId)
        {
            var result = _dao.SelectCvDraftSubmissionForJob(jobId);
            if (result != null)
            {
                return new CvSubmissionPostingData
                {
                    Job = XmlDataHelper.MapXmlFirstData<IJob>(result.JobData),
                    ExistingSubmissions = XmlDataHelper.MapXmlData<IPersonSubmissionLevel>(result.ExistingSubmissionData),
                    PostingHistoryItems = XmlDataHelper.MapXmlData<IPersonSubmissionPostingHistory>(result.PostingHistoryData),
                    PostingHistoryDocuments = XmlDataHelper.MapXmlData<IDocument>(result.PostingHistoryDocumentData),
                    ContactRecipients = XmlDataHelper.MapXmlData<ICompanyContact>(result.ContactRecipientData),
                    RecipientRecordLinks = XmlDataHelper.MapXmlData<IRecordLink>(result.RecipientLinkData),
                };
            }
            return null;
        }

        /// <summary>
        /// Selects just open jobs for a user
        /// This is used in BI cube build
        /// </summary>
        /// <param name="userId">User to select for</param>
        /// <returns>A list of jobs</returns>
        public ICollection<IJob> SelectOpenJobsForUser(int userId)
        {
            // Passing true for isActive with the user as owner limits the result to that user's
            // open jobs.
            return SelectBasic(null, null, null, true, userId);
        }

        /// <summary>
        /// Selects jobs for a scenario
        /// </summary>
        /// <param name="tableId">table identifier</param>
        /// <param name="recordId">record that is associated with a scenario</param>
        /// <returns>Associated jobs</returns>
        [Obsolete("Not really implemented")]
        public ICollection<IJob> SelectForScenario(DramevioTableId tableId, int recordId)
        {
            DisableUpdates();

            return RunToListAdaptor(() => _dao.SelectForScenario((int) tableId, recordId));
        }

        /// <summary>
        /// Selects all jobs that have this submission level.
        /// </summary>
        /// <param name="personSubmissionId"></param>
        /// <returns></returns>
        public ICollection<IJob> SelectForMarketedSubmission(int personSubmissionId)
        {
            DisableUpdates();
            return RunToListAdaptor(() => _dao.SelectForMarketedSubmission(personSubmissionId));
        }

        /// <summary>
        /// Selects Associated persons for the Job
        /// </summary>
        /// <param name="jobId">job identifier</param>
        /// <param name="userId">User Id</param>
        /// <param name="activeOnly">only query for active people?</param>
        /// <param name="excludeLevels">submission level to exclude</param>
        /// <param name="excludePlacements">Exclude people who are currently placed</param>
        /// <returns>return a collection of persons that are associated with the job</returns>
        public ICollection<IJobPerson> SelectAssociatedPerson(int jobId, int userId, bool activeOnly,
                                                              IEnumerable<PersonSubmissionLevelRecordType> excludeLevels,
                                                              bool excludePlacements)
        {
            var levelString = ListHelper.ConvertEnumListToIntCommaString(excludeLevels);
            var result = new Collection<IJobPerson>();
            foreach (var jobPersonSelectDto in _dao.SelectAssociatedPerson(jobId, userId, activeOnly, levelString,
                                                                           excludePlacements))
            {
                result.Add(new JobPerson
                {
                    Id = jobPersonSelectDto.Id,                    
                    Title = jobPersonSelectDto.Title,                    
                    FirstName = jobPersonSelectDto.FirstName,
                    MiddleName = jobPersonSelectDto.MiddleName,
                    LastName = jobPersonSelectDto.LastName,                    
                    TypeListItemId = jobPersonSelectDto.TypeListItemId,                    
                    SubmissionLevel = jobPersonSelectDto.SubmissionLevel != null ? (PersonSubmissionLevelRecordType) jobPersonSelectDto.SubmissionLevel : PersonSubmissionLevelRecordType.Unknown,
                    RecordImagePermissionGroup = new RecordImagePermissionGroup
                    {
                        RecordImage = new RecordImage
                        {
                            ImageDateTime = jobPersonSelectDto.ImageDateTime,
                            ImageDocumentFileId = jobPersonSelectDto.ImageDocumentFileId,
                            ImageDocumentId = jobPersonSelectDto.ImageDocumentId,
                            ImageRecordId = jobPersonSelectDto.ImageRecordId,
                            ImageTableId = (DramevioTableId?) jobPersonSelectDto.ImageTableId
                        },
                        ImagePermissionGroupId = jobPersonSelectDto.ImagePermissionGroupId
                    }
                });
            }
            return result;
        }

        /// <summary>
        /// Selects job statistics.
        /// </summary>
        /// <param name="jobId">Identifier of job that the statistics are for.</param>
        /// <param name="currencyId">Currency to which monetary values should be converted to.</param>
        /// <returns>Job record statistics or null.</returns>
        public IJobRecordStatistics SelectStatistics(int jobId, int currencyId)
        {
            return _dao.SelectStatistics(jobId, currencyId);
        }

        /// <summary>
        /// Loads job along with all necessary associated records and customizes it for fast placement (used when saving job).
        /// </summary>
        /// <param name="companyId">The company id.</param>
        /// <param name="jobId">The job id.</param>
        public IJobData SelectData(int companyId, int? jobId)
        {
            var data = _dao.SelectData(companyId, jobId);

            if (data == null)
            {
                return null;
            }

            var result = new JobData
            {
                CompanyId = companyId,
                Company = XmlDataHelper.MapXmlFirstData<ICompany>(data.CompanyData),
                Contacts = XmlDataHelper.MapXmlData<ICompanyContact>(data.ContactData),
                Addresses = XmlDataHelper.MapXmlData<IAddressLink>(data.AddressData),
                CompanyDepartments = XmlDataHelper.MapXmlData<ICompanyDepartment>(data.CompanyDepartmentData),
                UserFields = XmlDataHelper.MapXmlData<IUserField>(data.UserFieldData),
                Job = XmlDataHelper.MapXmlFirstData<IJob>(data.JobData),
                BookingRates = XmlDataHelper.MapXmlData<IBookingRate>(data.BookingRateData),
                WorkShifts = XmlDataHelper.MapXmlData<IWorkShift>(data.WorkShiftData),
                JobDescriptions = XmlDataHelper.MapXmlData<IJobDescription>(data.JobDescriptionData),
                Keywords = XmlDataHelper.MapXmlData<IKeywordRecordLink>(data.KeywordData),
                UserFieldValues = XmlDataHelper.MapXmlData<IUserFieldValue>(data.UserFieldValueData),
                RebateStages = XmlDataHelper.MapXmlData<IRebateStage>(data.RebateStageData),
                PlacementFees = XmlDataHelper.MapXmlData<IPlacementFee>(data.PlacementFeeData),
                RetainedJobFees = XmlDataHelper.MapXmlData<IRetainedJobFee>(data.RetainedJobFeeData),
                BusinessTerms = XmlDataHelper.MapXmlFirstData<IBusinessTerms>(data.BusinessTermsData),
                JobDescriptionIds = XmlDataHelper.GetValueList<int>(data.JobDescriptionIdsData),
                RecordImagePermissionGroup = new RecordImagePermissionGroup
                {
                    RecordImage = new RecordImage
                    {
                        ImageDateTime = data.ImageDateTime,
                        ImageDocumentFileId = data.ImageDocumentFileId,
                        ImageDocumentId = data.ImageDocumentId,
                        ImageRecordId = data.ImageRecordId,
                        ImageTableId = (DramevioTableId?) data.ImageTableId
                    },
                    ImagePermissionGroupId = data.ImagePermissionGroupId
                },
            };
            // Marks the data as fully loaded so later consumers treat the mapped collections as
            // complete.
            result.IsFullLoaded = true;
            // Terms fields are copied onto the company only when the job has business terms; this
            // assumes Company was mapped whenever terms were.
            if (result.BusinessTerms != null)
            {
                //Update company record with info about this job's terms
                result.Company.TermsStatus = result.BusinessTerms.StatusListItemSystemType;
                result.Company.TermsStatusName = result.BusinessTerms.StatusListItemName;
                result.Company.TermsAgreedDateTime = result.BusinessTerms.AgreedDateTime;
                result.Company.TermsProposedDateTime = result.BusinessTerms.ProposedDate;
                result.Company.PlacementFees = result.PlacementFees;
                result.Company.TermsCurrencyId = result.BusinessTerms.CurrencyId;
                result.Company.TermsNotes = result.BusinessTerms.Notes;

                //Update job business terms record with additional info about fees and rebates
                result.BusinessTerms.PlacementFees = result.PlacementFees;
                result.BusinessTerms.RebateStages = result.RebateStages;
            }
            return result;
        }

        /// <summary>
        /// Selects a list of jobs associated with a PERSON.
        /// </summary>
        /// <param name="personId">File identifier</param>
        /// <param name="activeOnly">Filter: select only those that are currently active.</param>
        /// <param name="currencyId">Currency identifier</param>
        /// <returns>The list of jobs.</returns>
        public ICollection<IJob> SelectAssociatedToPerson(int personId, bool activeOnly, int? currencyId)
        {
            // The person id is passed as the assigned-person filter; needAmending is fixed to
            // false.
            return Select(null, null, activeOnly, null, null, false, personId, currencyId, null, null, null);
        }

        /// <summary>
        /// Update the brand
        /// </summary>
        /// <param name="job">Id of job to update</param>                
        /// <param name="brandId">Brand user group id</param>
        /// <param name="name">Brand name</param>
        /// <returns>True if update is successful</returns>
        public bool UpdateBrand(IJob job, int? brandId, string name, int modifiedUserId, bool isAudited, string auditComment)
        {
            var result = _dao.UpdateBrand(job.Id, brandId, modifiedUserId, isAudited, auditComment);
            if (result)
            {
                // Each update below touches the in-memory job only when the database call reports
                // success, keeping the object in step with the stored row; the modified time is
                // local clock time, not the database value.
                job.ModifiedDateTime = DateTime.Now;
                job.ModifiedUserId = modifiedUserId;
                job.BrandUserGroupId = brandId;
                job.BrandUserGroupName = name;
            }

            return result;
        }

        /// <summary>
        /// Update the additional job info
        /// </summary>
        /// <param name="job">Job loaded in</param>
        /// <param name="modifiedUserId">User updating object</param>
        /// <param name="invoiceCompanyContactId">Cop Id</param>
        /// <param name="purchaseOrderNumber">Purchase order number</param>
        /// <param name="costCentreId">Cost centre ID</param>
        /// <param name="chargeCurrencyId">Currency for charging</param>
        /// <param name="paymentCurrencyId">Currency for payment</param>
        /// <param name="checkInOption">Check in option</param>
        /// <param name="brandUserGroupId">Brand User Group ID</param>
        /// <param name="jobReasonListItemId">Reason why the job is closed</param>
        /// <param name="jobReference">Job reference</param>
        /// <param name="closedDate">Closed date</param>
        /// <param name="jobType">Job type: Temp/Perm/Contract</param>
        /// <param name="customerReference">Customer reference</param>
        /// <param name="workLocation">Work location</param>
        /// <param name="leadId">Lead ID</param>
        /// <param name="jobProjectId">Job project id</param>
        /// <param name="maximumNumberOfCvsToSend">Max number of cvs to send</param>
        /// <param name="cvSendDeadlineDateTime">CV Send Deadline</param>
        /// <param name="cvSendExpiryAlertSentDateTime">The date the cv send expiry alert has been sent for this object which tells us it has been processed whether it is then set to null cancelled on updating the boject (or re-opening)</param>
        /// <param name="workingDetails">work details</param>
        /// <returns></returns>
        [Obsolete("Obsolete and unused")]
        public bool UpdateAdditionalInfo(
            IJob job,
            int modifiedUserId,
            int? invoiceCompanyContactId,
            string purchaseOrderNumber,
            int? costCentreId,
            int? chargeCurrencyId,
            int? paymentCurrencyId,
            PlacementCheckInOption checkInOption,
            int? brandUserGroupId,
            int? jobReasonListItemId,
            string jobReference,
            DateTime? closedDate,
            JobType jobType,
            string customerReference,
            string workLocation,
            // ReSharper disable InconsistentNaming
            int? leadId,
            int? jobProjectId,
            int? maximumNumberOfCvsToSend,
            DateTime? cvSendDeadlineDateTime,
            DateTime? cvSendExpiryAlertSentDateTime,
            // ReSharper restore InconsistentNaming
            string workingDetails)
        {
            var result = _dao.JobAdditionalInfoUpdate(
                job.Id, modifiedUserId, invoiceCompanyContactId, purchaseOrderNumber,
                costCentreId, chargeCurrencyId, paymentCurrencyId, (byte) checkInOption,
                brandUserGroupId, jobReasonListItemId, jobReference, closedDate, (Byte) jobType, customerReference,
                workLocation,
                leadId,
                jobProjectId,
                maximumNumberOfCvsToSend,
                cvSendDeadlineDateTime,
                cvSendExpiryAlertSentDateTime,
                workingDetails);

            if (result)
            {
                job.ModifiedUserId = modifiedUserId;
                job.InvoiceCompanyContactId = invoiceCompanyContactId;
                job.PurchaseOrderNumber = purchaseOrderNumber;
                job.CostCentreId = costCentreId;
                job.ChargeCurrencyId = chargeCurrencyId;
                job.PaymentCurrencyId = paymentCurrencyId;
                job.CheckInOption = checkInOption;
                job.BrandUserGroupId = brandUserGroupId;                
                job.JobReasonListItemId = jobReasonListItemId;
                job.JobReference = jobReference;
                job.ClosedDate = closedDate;
                job.JobType = jobType;
                job.CustomerReference = customerReference;
                job.WorkLocation = workLocation;
                job.LeadId = leadId;
                job.JobProjectId = jobProjectId;
                job.MaximumNumberOfCvsToSend = maximumNumberOfCvsToSend;
                job.CvSendDeadlineDateTime = cvSendDeadlineDateTime;
                job.CvSendExpiryAlertSentDateTime = cvSendExpiryAlertSentDateTime;
            }

            return result;
        }

        /// <summary>
        /// Selects jobs already loaded up as Agency.
        /// </summary>
        /// <param name="agencyCompanyId">Identifier of company that represents the agent</param>
        /// <param name="isActive">Filter: active?</param>
        /// <param name="currencyId">target currency for financial field select</param>
        /// <returns>List of jobs setup for agency.</returns>
        public ICollection<IJob> SelectForAgency(int agencyCompanyId, bool isActive, int? currencyId)
        {
            // Live and closed jobs are both included; only the agency and active filter narrow the
            // list.
            return RunToListAdaptor(() => _dao.Select(null, null, isActive, null, null, false, null, null, null, agencyCompanyId, currencyId, true, true));
        }

        /// <summary>
        /// Updates job's detail.
        /// </summary>
        public bool DetailUpdate(IJob job, int modifiedUserId, DateTime? startDate, DateTime? endDate, string jobTitle,
                                 string jobReference, string customerReference, int numberRequired,
                                 string workLocation, string workingDetails, DateTime? expiryDate, JobType jobType,
                                 int? maximumNumberOfCvsToSend, DateTime? cvSendDeadlineDateTime, DateTime? cvSendExpiryAlertSentDateTime,
                                 bool isHotJob, WorkType workType, PlacementCheckInOption checkInOption, bool poNumberRequired, string purchaseOrderNumber,
                                 decimal? yearsExperience, int? referenceMonths, int? referenceNumber, WorkCapacity workCapacity)
        {
            var result = _dao.DetailUpdate(job.Id, modifiedUserId, startDate, endDate, jobTitle, jobReference,
                                           customerReference, numberRequired, workLocation,
                                           workingDetails, expiryDate, (byte) jobType, maximumNumberOfCvsToSend, cvSendDeadlineDateTime, cvSendExpiryAlertSentDateTime,
                                           isHotJob, (byte) workType, (byte) checkInOption, poNumberRequired, purchaseOrderNumber, yearsExperience, referenceMonths, referenceNumber, (byte) workCapacity);

            if (result)
            {
                job.ModifiedDateTime = DateTime.Now;
                job.ModifiedUserId = modifiedUserId;

                job.StartDate = startDate;
                job.EndDate = endDate;
                job.JobTitle = jobTitle;
                job.JobReference = jobReference;
                job.CustomerReference = customerReference;
                job.NumberRequired = numberRequired;
                job.WorkLocation = workLocation;
                job.WorkingDetails = workingDetails;
                job.ExpiryDate = expiryDate;
                job.JobType = jobType;
                job.MaximumNumberOfCvsToSend = maximumNumberOfCvsToSend;
                job.CvSendDeadlineDateTime = cvSendDeadlineDateTime;
                job.CvSendExpiryAlertSentDateTime = cvSendExpiryAlertSentDateTime;
                job.IsHotJob = isHotJob;
	            job.WorkType = workType;
                job.CheckInOption = checkInOption;
                job.PoNumberRequired = poNumberRequired;
	            job.PurchaseOrderNumber = purchaseOrderNumber;
	            job.YearsExperience = yearsExperience;
                job.ReferenceMonths = referenceMonths;
                job.ReferenceNumber = referenceNumber;
                job.WorkCapacity = workCapacity;
            }
            return result;
        }

        /// <summary>
        /// Update the working for contact
        /// </summary>
        /// <param name="job">Id of job to update</param>        
        /// <param name="modifiedUserId">User updating object</param>
        /// <param name="contactId">Working for contact id</param>
        /// <param name="firstName">Contact's first name</param>
        /// <param name="lastName">Contact's last name</param>
        /// <returns>True if update is successful</returns>
        public bool UpdateWorkingForContact(IJob job, int modifiedUserId, int? contactId, string firstName, string lastName)
        {
            var result = _dao.UpdateWorkingForContact(job.Id, modifiedUserId, contactId);

            if (result)
            {
                job.ModifiedDateTime = DateTime.Now;
                job.ModifiedUserId = modifiedUserId;
                job.WorkingForCompanyContactId = contactId;
                job.WorkingForContactFirstName = firstName;
                job.WorkingForContactLastName = lastName;
            }

            return result;
        }

        /// <summary>
        /// Update the main contact
        /// </summary>
        /// <param name="job">Id of job to update</param>        
        /// <param name="modifiedUserId">User updating object</param>
        /// <param name="contactId">Contact main contact id</param>
        /// <param name="firstName">Contact's first name</param>
        /// <param name="lastName">Contact's last name</param>
        /// <param name="accessUserGroupId">Access user group id</param>
        /// <param name="accessUserGroupName">Access user group name</param>
        /// <returns>True if update is successful</returns>
        public bool UpdateMainContact(IJob job, int modifiedUserId, int contactId, string firstName, string lastName, int? accessUserGroupId, string accessUserGroupName)
        {
            var result = _dao.UpdateMainContact(job.Id, modifiedUserId, contactId);

            if (result)
            {
                job.ModifiedDateTime = DateTime.Now;
                job.ModifiedUserId = modifiedUserId;
                job.CompanyContactId = contactId;
                job.ContactFirstName = firstName;
                job.ContactLastName = lastName;
                job.AccessUserGroupId = accessUserGroupId;
                job.AccessUserGroupName = accessUserGroupName;
            }

            return result;
        }

        /// <summary>
        /// Selects jobs for drop-down lists
        /// </summary>
        /// <param name="companyId">company id</param>
        /// <param name="companyContactId">company contact id</param>
        /// <param name="parameters">Additional parameters to filter by.</param>
        /// <param name="startRow">first row</param>
        /// <param name="endRow">last row</param>
        /// <param name="currencyId">target currency for financial field select</param>
        /// <returns>list of jobs for view</returns>
        public ICollection<IJob> SelectJobList(int? companyId, int? companyContactId, IJobFilterParameters parameters, int? startRow,
                                               int? endRow, int? currencyId)
        {
            return RunToListAdaptor(() => _dao.SelectJobList(companyId, companyContactId,
                                                             parameters.IncludeClosed,
                                                             parameters.IncludeLive,
                                                             parameters.IncludePermanent, 
                                                             parameters.IncludeContract, 
                                                             parameters.IncludeTemporary,
                                                             startRow, endRow, currencyId));
        }

        /// <summary>
        /// Updates the 'invoicee' contact for the job
        /// </summary>
        /// <param name="job">job entity to update</param>
        /// <param name="modifiedUserId">modifing user</param>
        /// <param name="contactId">contact identifier</param>
        /// <param name="firstName">Contact's first name</param>
        /// <param name="lastName">Contact's last name</param>
        /// <returns>Result of operation</returns>
        public bool UpdateInvoiceContact(IJob job, int modifiedUserId, int? contactId, string firstName, string lastName)
        {
            var result = _dao.UpdateInvoiceContact(job.Id, modifiedUserId, contactId);

            if (result)
            {
                job.ModifiedDateTime = DateTime.Now;
                job.ModifiedUserId = modifiedUserId;
                job.InvoiceCompanyContactId = contactId;
                job.InvoiceContactFirstName = firstName;
                job.InvoiceContactLastName = lastName;
            }

            return result;
        }

        /// <summary>
        /// Update the location
        /// </summary>
        /// <param name="job">Id of job to update</param>
        /// <param name="locationId">Location Id</param>
        /// <param name="name">Location description</param>
        /// <returns>True if update is successful</returns>        
        public bool UpdateLocation(IJob job, int locationId, string name, int modifiedUserId, bool isAudited, string auditComment)
        {
            var result = _dao.UpdateLocation(job.Id, locationId, modifiedUserId, isAudited, auditComment);
            if (result)
            {
                job.ModifiedDateTime = DateTime.Now;
                job.ModifiedUserId = modifiedUserId;
                job.LocationId = locationId;
                job.LocationName = name;
            }

            return result;
        }

        /// <summary>
        /// Update the career level
        /// </summary>
        /// <param name="job">Id of job to update</param>
        /// <param name="careerLevelListItemId">Career level list item id</param>
        /// <param name="name">Career level description</param>
        /// <returns>True if update is successful</returns>
        public bool UpdateCareerLevel(IJob job, int? careerLevelListItemId, string name, int modifiedUserId, bool isAudited, string auditComment)
        {
            var result = _dao.UpdateCareerLevel(job.Id, careerLevelListItemId, modifiedUserId, isAudited, auditComment);

            if (result)
            {
                job.ModifiedDateTime = DateTime.Now;
                job.ModifiedUserId = modifiedUserId;
                job.CareerLevelListItemId = careerLevelListItemId;
                job.CareerLevelName = name;
            }

            return result;
        }

        /// <summary>
        /// Update the purchase order number
        /// </summary>
        /// <param name="job">Job to update</param>
        /// <param name="isPoNumberRequired">Is the purchase order number required for this job</param>
        /// <param name="modifiedUserId">Modified user ID</param>
        /// <param name="purchaseOrderNumber">Purchase order number reference</param>
        /// <returns>True if update function</returns>
        public bool UpdatePurchaseOrderNumber(IJob job, bool isPoNumberRequired, int modifiedUserId, string purchaseOrderNumber)
        {
            var result = _dao.UpdatePurchaseOrderNumber(job.Id, isPoNumberRequired, modifiedUserId, purchaseOrderNumber);
            if (result)
            {
                job.PurchaseOrderNumber = purchaseOrderNumber;
                job.PoNumberRequired = isPoNumberRequired;
                job.ModifiedDateTime = DateTime.Now;
                job.ModifiedUserId = modifiedUserId;
            }
            return result;
        }

        /// <summary>
        /// Updates recruitment process for the job.
        /// </summary>
        /// <param name="job">job reference</param>
        /// <param name="modifiedUserId">identifier of modified user</param>
        /// <param name="recruitmentProcess">recruitment process reference</param>
        /// <returns>return a true, if update is successful</returns>
        public bool UpdateRecruitmentProcess(IJob job, int modifiedUserId, string recruitmentProcess)
        {
            var result = _dao.UpdateRecruitmentProcess(job.Id, modifiedUserId, recruitmentProcess);
            if (result)
            {
                job.RecruitmentProcess = recruitmentProcess;
                job.ModifiedDateTime = DateTime.Now;
                job.ModifiedUserId = modifiedUserId;
            }
            return result;
        }

        /// <summary>
        /// Update job's Compliance Trigger Level
        /// </summary>
        /// <param name="job">job reference</param>
        /// <param name="modifiedUserId">identifier of modified user</param>
        /// <param name="complianceTriggerLevel">Compliance trigger level</param>
        /// <returns>return a true, if update is successful</returns>
        public bool UpdateComplianceTriggerLevel(IJob job, int modifiedUserId, PersonSubmissionLevelRecordType? complianceTriggerLevel)
        {
            var result = _dao.UpdateComplianceTriggerLevel(job.Id, modifiedUserId, complianceTriggerLevel.HasValue ? (byte?) complianceTriggerLevel : null);
            if (result)
            {
                job.ComplianceTriggerLevel = complianceTriggerLevel;
                job.ModifiedDateTime = DateTime.Now;
                job.ModifiedUserId = modifiedUserId;
            }
            return result;
        }

        /// <summary>
        /// Update the job function
        /// </summary>
        /// <param name="job">Id of job to update</param>
        /// <param name="jobFunctionListItemId">Job function list item id</param>
        /// <param name="name">Job function name</param>
        /// <returns>True if update is successful</returns>
        public bool UpdateJobFunction(IJob job, int? jobFunctionListItemId, string name, int modifiedUserId, bool isAudited, string auditComment)
        {
            var result = _dao.UpdateJobFunction(job.Id, jobFunctionListItemId, modifiedUserId, isAudited, auditComment);
            if (result)
            {
                job.ModifiedDateTime = DateTime.Now;
                job.ModifiedUserId = modifiedUserId;
                job.JobFunctionListItemId = jobFunctionListItemId;
                job.JobFunctionName = name;
            }

            return result;
        }

        /// <summary>
        /// Update the job reason
        /// </summary>
        /// <param name="job">Id of job to update</param>        
        /// <param name="jobReasonListItemId">Job reason list item id</param>
        /// <param name="name">Job reason name</param>
        /// <returns>True if update is successful</returns>
        public bool UpdateJobReason(IJob job, int? jobReasonListItemId, string name, int modifiedUserId, bool isAudited, string auditComment)
        {
            var result = _dao.UpdateJobReason(job.Id, jobReasonListItemId, modifiedUserId, isAudited, auditComment);
            if (result)
            {
                job.ModifiedDateTime = DateTime.Now;
                job.ModifiedUserId = modifiedUserId;
                job.JobReasonListItemId = jobReasonListItemId;
                job.JobReasonName = name;
            }

            return result;
        }

        /// <summary>
        /// Update the client reference
        /// </summary>
        /// <param name="job">Id of job to update</param>
        /// <param name="customerReference">Client reference</param>
        /// <returns>True if update is successful</returns>
        public bool UpdateClientReference(IJob job, string customerReference, int modifiedUserId, bool isAudited, string auditComment)
        {
            var result = _dao.UpdateClientReference(job.Id, customerReference, modifiedUserId, isAudited, auditComment); 

            if (result)
            {
                job.ModifiedDateTime = DateTime.Now;
                job.ModifiedUserId = modifiedUserId;
                job.CustomerReference = customerReference;
            }

            return result;
        }

        /// <summary>
        /// Update the procured by user with owner user ID, first and last names info
        /// </summary>
        /// <param name="job">Job which needs to have it's procurer (owner user id) updated</param>
        /// <param name="ownerUserId">Owner User ID</param>
        /// <param name="modifiedUserId">Modified user ID</param>
        /// <param name="firstName">Owner user first name</param>
        /// <param name="lastName">Owner user last name</param>
        /// <returns>True if update is successful</returns>
        public bool UpdateProcuredByUser(IJob job, int ownerUserId, int modifiedUserId, string firstName, string lastName, bool isAudited, string auditComment)
        {
            var result = _dao.UpdateProcuredByUser(job.Id, ownerUserId, modifiedUserId, isAudited, auditComment);

            if (result)
            {
                job.ModifiedDateTime = DateTime.Now;
                job.ModifiedUserId = modifiedUserId;
                job.OwnerUserId = ownerUserId;
                job.OwnerFirstName = firstName;
                job.OwnerLastName = lastName;
            }

            return result;
        }

        /// <summary>
        /// Update the probability
        /// </summary>
        /// <param name="job">Id of job to update</param>
        /// <param name="probability">Probability</param>
        /// <returns>True if update is successful</returns>
        public bool UpdateProbability(IJob job, decimal? probability, int modifiedUserId, bool isAudited = false, string auditComment = null)
        {
            var result = _dao.UpdateProbability(job.Id, probability, modifiedUserId, isAudited, auditComment);

            if (result)
            {
                job.ModifiedDateTime = DateTime.Now;
                job.ModifiedUserId = modifiedUserId;
                job.Probability = probability;
            }

            return result;
        }
        
        /// <summary>
        /// Update dates on a job.
        /// </summary>
        /// <param name="job">job</param>
        /// <param name="startDate">start date</param>
        /// <param name="endDate">end date</param>
        /// <param name="modifiedUserId">modifier user</param>
        /// <param name="isAudited">should this change be audited</param>
        /// <param name="auditComment">comment for audit (optional)</param>
        /// <returns>true if updated; false otherwise</returns>
        public bool UpdateDates(IJob job, DateTime? startDate, DateTime? endDate, int modifiedUserId, bool isAudited, string auditComment)
        {
            var result = _dao.UpdateDates(job.Id, startDate, endDate, modifiedUserId, isAudited, auditComment);

            if (result)
            {
                job.ModifiedDateTime = DateTime.Now;
                job.ModifiedUserId = modifiedUserId;
                job.StartDate = startDate;
                job.EndDate = endDate;
            }

            return result;
        }

        /// <summary>
        /// Update references on a job.
        /// </summary>
        /// <param name="job">job</param>
        /// <param name="referenceMonths">reference months</param>
        /// <param name="referenceNumber">reference number</param>
        /// <param name="modifiedUserId">modifier user</param>
        /// <param name="isAudited">should this change be audited</param>
        /// <param name="auditComment">comment for audit (optional)</param>
        /// <returns>true if updated; false otherwise</returns>
        public bool UpdateReferences(IJob job, int? referenceMonths, int? referenceNumber, int modifiedUserId, bool isAudited, string auditComment)
        {
            var result = _dao.UpdateReferences(job.Id, referenceMonths, referenceNumber, modifiedUserId, isAudited, auditComment);

            if (result)
            {
                job.ModifiedDateTime = DateTime.Now;
                job.ModifiedUserId = modifiedUserId;
                job.ReferenceMonths = referenceMonths;
                job.ReferenceNumber = referenceNumber;
            }

            return result;
        }

        /// <summary>
        /// Update cv sending deadline and maximum number cvs allowed on a job.
        /// </summary>
        /// <param name="job">job</param>
        /// <param name="maximumNumberOfCvsToSend">total number allowed</param>
        /// <param name="cvSendDeadlineDateTime">expiry date-time</param>
        /// <param name="modifiedUserId">modifier user</param>
        /// <param name="isAudited">should this change be audited</param>
        /// <param name="auditComment">comment for audit (optional)</param>
        /// <returns>true if updated; false otherwise</returns>
        public bool UpdateCvDeadline(IJob job, int? maximumNumberOfCvsToSend, DateTime? cvSendDeadlineDateTime, int modifiedUserId, bool isAudited, string auditComment)
        {

            var result = _dao.UpdateCvDeadline(job.Id, maximumNumberOfCvsToSend, cvSendDeadlineDateTime, modifiedUserId, isAudited, auditComment);

            if (result)
            {
                job.ModifiedDateTime = DateTime.Now;
                job.ModifiedUserId = modifiedUserId;
                job.MaximumNumberOfCvsToSend = maximumNumberOfCvsToSend;
                job.CvSendDeadlineDateTime = cvSendDeadlineDateTime;
            }

            return result;
        }

        /// <summary>
        /// Update the country
        /// </summary>
        /// <param name="job">Id of job to update</param>
        /// <param name="countryId">Country Id</param>
        /// <param name="name">Country name</param>
        /// <returns>True if update is successful</returns>
        public bool UpdateCountry(IJob job, int countryId, string name, int modifiedUserId, bool isAudited, string auditComment)
        {
            var result = _dao.UpdateCountry(job.Id, countryId, modifiedUserId, isAudited, auditComment);

            if (result)
            {
                job.ModifiedDateTime = DateTime.Now;
                job.ModifiedUserId = modifiedUserId;
                job.CountryId = countryId;
                job.CountryName = name;
            }

            return result;
        }

        /// <summary>
        /// Updates the currency of a job.
        /// </summary>
        public bool UpdateCurrency(int jobId, int modifiedUserId, int paymentCurrencyId, int chargeCurrencyId)
        {
            return _dao.UpdateCurrency(jobId, modifiedUserId, paymentCurrencyId, chargeCurrencyId);
        }

        /// <summary>
        /// Select all job recipients for a job. This includes the submission level and which submissions have posting history.
        /// </summary>
        /// <param name="jobId">Identifier of job.</param>
        /// <returns>Data prepared for an email wizard - distinct info about people and their relevant emails.</returns>
        public ICollection<IJobEmailRecipientSelectDto> SelectEmailRecipientsForJob(int jobId)
        {
            return _dao.SelectEmailRecipientsForJob(jobId);
        }

        /// <summary>
        /// Selects the people associated to a job - used for marketing activities.
        /// </summary>
        /// <param name="jobId">Identifier of job that people are associated with.</param>
        /// <returns>List of people with their email address, and relevant submission link and marketing status.</returns>
        public ICollection<IJobEmailRecipientSelectDto> SelectSubmissionPeopleToEmail(int jobId)
        {
            return _dao.SelectSubmissionPeopleToEmail(jobId);
        }

        /// <summary>
        /// Selects set of data needed for bulk sending of CVs.
        /// </summary>
        /// <param name="jobId">job, null selects any records that are not bound to a job</param>
        /// <param name="userId">Needed to support regions permissions</param>
        /// <returns>Collection of data for bulk sending object.</returns>
        public IPersonSubmissionBulkSendData BulkSendDataSelect(int? jobId, int? userId)
        {
            var data = _dao.BulkSendDataSelect(jobId, userId);

            if (data == null)
            {
                return null;
            }

            return new PersonSubmissionBulkSendData
            {
                Submissions = XmlDataHelper.MapXmlData<IPersonSubmission>(data.SubmissionData),
                PostingHistory = XmlDataHelper.MapXmlData<IPersonSubmissionPostingHistory>(data.PostingHistoryData),
                PostedDocument = XmlDataHelper.MapXmlData<IDocument>(data.PostedDocumentData),
                Contacts = XmlDataHelper.MapXmlData<IRecordLink>(data.ContactData),
                Jobs = XmlDataHelper.MapXmlData<IJob>(data.JobData),
                Communications = XmlDataHelper.MapXmlData<ICommunication>(data.CommunicationData)
            };
        }

        /// <summary>
        /// Toggles job's hot status.
        /// </summary>
        /// <param name="job">job</param>
        /// <returns>return a true, if update is successful</returns>
        public bool ToggleHotJob(IJob job)
        {
            // The new state is computed from the in-memory job; the object is changed only after
            // the database update succeeds, so a failure leaves it untouched.
            var isHotJob = !job.IsHotJob;

            if (!_dao.UpdateHotJobStatus(job.Id, isHotJob))
            {
                return false;
            }

            job.IsHotJob = isHotJob;
            return true;
        }

        /// <summary>
        /// Updates the job's type.
        /// </summary>
        /// <param name="job">job reference</param>
        /// <param name="jobType">job type</param>
        /// <returns>return a true, if update is successful</returns>
        public bool UpdateJobType(IJob job, JobType jobType)
        {
            // The modifying user is always the current user proxy, not a caller-supplied id.
            if (!_dao.UpdateJobType(job.Id, (byte) jobType, UserProxy.User.Id))
            {
                return false;
            }

            job.JobType = jobType;
            job.ModifiedDateTime = DateTime.Now;
            job.ModifiedUserId = UserProxy.User.Id;
            job.ModifiedUserFirstName = UserProxy.User.FirstName;
            job.ModifiedUserLastName = UserProxy.User.LastName;
            return true;
        }

        /// <summary>
        /// Updates the job's work capacity.
        /// </summary>
        /// <param name="job">job reference</param>
        /// <param name="workCapacity">job capacity</param>
        /// <returns>return a true, if update is successful</returns>
        public bool UpdateWorkCapacity(IJob job, WorkCapacity workCapacity)
        {
            if (!_dao.UpdateWorkCapacity(job.Id, (byte)workCapacity))
            {
                return false;
            }

            job.WorkCapacity = workCapacity;
            return true;
        }

        /// <summary>
        /// Updates the job's work location arrangement.
        /// </summary>
        /// <param name="job">job reference</param>
        /// <param name="userId">identifier of modifing user</param>
        /// <param name="workArrangement">work arrangement in the design of the job</param>
        /// <returns>return a true, if update is successful</returns>
        public bool UpdateWorkArrangement(IJob job, int userId, WorkLocationArrangement? workArrangement)
        {
            if (!_dao.UpdateWorkArrangement(job.Id, userId, workArrangement.HasValue ? (byte?)workArrangement : null))
            {
                return false;
            }

            job.WorkLocationArrangement = workArrangement;
            return true;
        }

        /// <summary>
        /// Updates the job's roles and number required.
        /// </summary>
        /// <param name="job">job reference</param>
        /// <param name="id">id of the job we want to update</param>
        /// <param name="numberRequired">number required to update to</param>
        /// <returns>return a true, if update is successful</returns>
        public bool UpdateRoles(IJob job, int id, int numberRequired)
        {
            // The update uses the id argument, not job.Id; the job object is updated regardless of
            // whether the two match.
            if (!_dao.UpdateRoles(id, numberRequired))
            {
                return false;
            }

            job.NumberRequired = numberRequired;
            return true;
        }

        /// <summary>
        /// Loads out all the data for the activity tab for this job - its people submissions details, closing details, and the documents attached
        /// </summary>
        /// <param name="jobId">Job identifier</param>
        /// <param name="personId">optional PERSON.person_id is an optional filter criteria on PERSON SUBMISSION.person_id</param>
        public IJobActivityData SelectActivityData(int jobId, int? personId = null)
        {
            //Get the raw data from the DB
            var data = _dao.SelectActivityData(jobId, personId);      

            if (data == null)
            {
                return null;
            }

            //Map all nested data over
            var result = new JobActivityData { JobId = jobId };
            // Each missing section maps to an empty list, so callers can iterate the result
            // without null checks.
            result.Submissions = XmlDataHelper.MapXmlData<IPersonSubmissionLevel>(data.SubmissionData) ?? new List<IPersonSubmissionLevel>();
            result.JobOffers = XmlDataHelper.MapXmlData<IJobOffer>(data.JobOfferData) ?? new List<IJobOffer>();
            result.Interviews = XmlDataHelper.MapXmlData<IInterview>(data.InterviewData) ?? new List<IInterview>();
            result.PrePlacements = XmlDataHelper.MapXmlData<IPrePlacement>(data.PrePlacementData) ?? new List<IPrePlacement>();
            result.Placements = XmlDataHelper.MapXmlData<IPlacement>(data.PlacementData) ?? new List<IPlacement>();
            result.Documents = XmlDataHelper.MapXmlData<IDocument>(data.DocumentData) ?? new List<IDocument>();

            // Runs after all collections are assigned, since documents are attached to the
            // submissions and other items mapped above.
            result.AttachDocuments();

            return result;
        }

        /// <summary>
        /// Select only the record card data
        /// </summary>
        /// <param name="id">Identifier of job to query.</param>
        /// <returns>Job record card object</returns>
        public IJob SelectRecordCard(int id)
        {
            return RunToAdaptor(() => _dao.SelectRecordCard(id));
        }

        /// <summary>
        /// Gets the estimated value of a job, either calculating it 
        /// on demand, or selecting if already calculated
        /// </summary>
        /// <param name="jobId">Job identifier</param>
        /// <param name="currencyId">Target currency for converting amounts</param>
        /// <param name="recalculate">Should it always recalculate, </param>
        /// <returns>Estimated value</returns>
        public decimal GetEstimatedValue(int jobId, int? currencyId, bool recalculate)
        {
            return _dao.GetEstimatedValue(jobId, currencyId, recalculate);
        }

        /// <summary>
        /// Selects only the job join table joins and the job data attached to a company contact individual
        /// </summary>
        /// <param name="companyContactId">Identifier of company contact</param>
        /// <param name="isCurrent">Filter: current jobs only</param>
        /// <param name="currencyId">Target Currency</param>
        /// <returns></returns>
        public ICollection<IJob> SelectByCompanyContactId(int companyContactId, bool isCurrent, int? currencyId)
        {
            return Select(null, companyContactId, isCurrent, null, null, false, null, currencyId);
        }

        public ICollection<IJob> SelectByCompanyId(int companyId, bool isCurrent, int? currencyId)
        {
            return Select(companyId, null, isCurrent, null, null, false, null, currencyId);
        }

        /// <summary>
        /// Updates the 'isTestDeleted' and/or 'isTestRecord' flags on various tables associated to a particular job. (Not including the 'JOB' table itself).
        /// The 'Job'       table is also updated, but via the <see cref="BaseBusinessObjectManager{Job,Dto,SelectDto}"/>
        /// </summary>
        /// <param name="id">Record ID.</param>        
        /// <param name="status">Record status.</param>                
        /// <returns>Count on operation</returns>
        public bool UpdateRecordStatus(int id, RecordStatus status, int modifiedUserId, string auditComment)
        {
            return _dao.UpdateRecordStatus(id, (byte)status, modifiedUserId, auditComment);
        }

        /// <summary>
        /// Updates default charge interval for a job.
        /// </summary>
        /// <remarks>This procedure does not check for change. This has to done at the call level.</remarks>
        /// <param name="jobId">Job identifier.</param>
        /// <param name="modifiedUserId">Modified user identifier.</param>
        /// <param name="chargeInterval">Default charge interval.</param>
        /// <returns>True, if updated.</returns>
        public bool UpdateDefaultChargeInterval(int jobId, int modifiedUserId, ChargePaymentInterval chargeInterval)
        {
            return _dao.UpdateDefaultChargeInterval(jobId, modifiedUserId, (int) chargeInterval);
        }

        /// <summary>
        /// Selects job contacts and submission levels for them for a specific company.
        /// </summary>
        /// <param name="companyId">Company identifier.</param>
        public IJobBulkEntryData SelectBulkEntryData(int companyId)
        {
            // No null check is made here, unlike SelectData and BulkSendDataSelect, so a null
            // result throws.
            var result = _dao.SelectBulkEntryData(companyId);
            return new JobBulkEntryData
            {
                Jobs = XmlDataHelper.GetValueList<IJob>(result.JobData),
                Contacts = XmlDataHelper.GetValueList<ICompanyContact>(result.ContactData),
                BookingRates = XmlDataHelper.GetValueList<IBookingRate>(result.BookingRateData),
                WorkShifts = XmlDataHelper.GetValueList<IWorkShift>(result.WorkShiftData)
            };
        }

        /// <summary>
        /// Updates company accounting entity link
        /// </summary>
        /// <param name="job">job</param>
        /// <param name="accountingEntityId">accounting entity identifier</param>
        /// <param name="modifiedUserId">modifying user identifier</param>
        /// <returns>return a true, if update is successful</returns>
        public bool UpdateAccountingEntity(IJob job, int? accountingEntityId, int modifiedUserId)
        {
            if (!_dao.UpdateAccountingEntity(job.Id, accountingEntityId, modifiedUserId))
            {
                return false;
            }

            job.AccountingEntityId = accountingEntityId;
            job.ModifiedUserId = modifiedUserId;
            job.ModifiedDateTime = DateTime.Now;
            return true;
        }

        /// <summary>
        /// Performs an insert call in one go
        /// </summary>
        /// <param name="job">New job entity</param> 
        /// <param name="recordGroupIdList">Record group id</param> 
        /// <param name="keywordRecordLinkXmlData">Keyword record link xml data</param> 
        /// <param name="customFieldXmlData">Custom field xml data</param>
        /// <param name="addressLinkXmlData">Address link xml data</param>
        /// <param name="recordSource">Record source</param>
        /// <param name="recordOwnerXmlData">Record owner xml data</param>
        /// <param name="documentXmlData">Document xml data</param>
        /// <param name="bookingRateXmlData">Xml for booking rates</param>
        /// <param name="workShiftXmlData">Xml for work shifts</param>
        /// <param name="jobDescriptionXmlData">Xml for job descriptions</param>
        /// <param name="jobDescriptionDocumentXmlData">Xml for job description documents</param>
        /// <param name="splitFeeXmlData">Split fee data</param>
        /// <param name="rebateStageXmlData">Rebate Stage data</param>
        /// <param name="retainedFeesData">Retained fee data</param>
        /// <returns>new job id</returns>
        public int SuperInsert(IJob job, 
                               IEnumerable<int> recordGroupIdList,
                               IEnumerable<IKeywordRecordLink> keywordRecordLinkXmlData, 
                               IEnumerable<IUserFieldValue> customFieldXmlData, 
                               IEnumerable<IAddressLink> addressLinkXmlData, 
                               IRecordSource recordSource,
                               IEnumerable<IRecordOwner> recordOwnerXmlData, 
                               IEnumerable<ISingleInsertDocumentObject> documentXmlData,
                               IEnumerable<IBookingRate> bookingRateXmlData,
                               IEnumerable<IWorkShift> workShiftXmlData,
                               IEnumerable<IJobDescription> jobDescriptionXmlData,
                               IEnumerable<ISingleInsertDocumentObject> jobDescriptionDocumentXmlData,
                               IEnumerable<ISplitFee> splitFeeXmlData,
                               IEnumerable<IRebateStage> rebateStageXmlData,
                               IEnumerable<IRetainedJobFee> retainedFeesData)
        {
            // When no creator is set the current user is recorded; CompanyContactId must have a
            // value or Value throws.
            return _dao.SuperInsert(
                job.CreatedUserId ?? UserProxy.User.Id,
                job.CreatedDateTime,
                job.ModifiedUserId,
                job.ModifiedDateTime,
                job.CompanyId,
                job.CompanyContactId.Value,
                job.WorkingForCompanyContactId,
                job.InvoiceCompanyContactId,
                job.JobReasonListItemId,
                job.CostCentreId,
                job.BrandUserGroupId, 
                job.StartDate,
                job.EndDate,
                job.ClosedDate,
                job.JobTitle,
                job.StatusListItemId,
                job.JobReference,
                job.CustomerReference,
                job.NumberRequired,
                job.WorkLocation,
                job.WorkingDetails,
                job.ExpiryDate,
                job.MaximumNumberOfCvsToSend,
                job.CvSendDeadlineDateTime,
                job.CvSendExpiryAlertSentDateTime,
                job.IsHotJob,
                (byte)job.WorkType,
                (byte)job.CheckInOption,
                job.PoNumberRequired,
                job.LeadId,
                job.PurchaseOrderNumber,
                job.JobProjectId,
                job.YearsExperience,
                job.CountryId,
                job.ReferenceMonths,
                job.ReferenceNumber,
                (byte)job.WorkCapacity,
                job.CareerLevelListItemId,
                job.JobFunctionListItemId,
                job.OwnerUserId,
                job.IsNegotiable,
                job.LocationId,
                (byte)job.JobType,
                job.ChargeCurrencyId,
                job.PaymentCurrencyId,
                job.Probability,
                job.IsFixedTermContract,
                (byte?) job.DefaultChargeInterval,
                (int) ActionState.New,
                (int)RecordStatus.Live,
                ListHelper.ConvertIntListToCommaString(recordGroupIdList),
                job.RecruitmentProcess,
                job.AccountingEntityId,
                (byte?)job.WorkLocationArrangement,
                keywordRecordLinkXmlData.ToXmlSqlParameter(),
                customFieldXmlData.ToXmlSqlParameter(),
                addressLinkXmlData.ToXmlSqlParameter(),
                recordSource.ToXmlSqlSingleParameter(),
                recordOwnerXmlData.ToXmlSqlParameter(),
                documentXmlData.ToXmlSqlParameter(),
                bookingRateXmlData.ToXmlSqlParameter(),
                workShiftXmlData.ToXmlSqlParameter(),
                jobDescriptionXmlData.ToXmlSqlParameter(),
                jobDescriptionDocumentXmlData.ToXmlSqlParameter(),
                splitFeeXmlData.ToXmlSqlParameter(),
                rebateStageXmlData.ToXmlSqlParameter(),
                retainedFeesData.ToXmlSqlParameter(),
                job.Profile,
                job.ProfileHtml
            );
        }

        /// <summary>
        /// The count of all open jobs in the current collection
        /// </summary>
        public int OpenCount
        {
            get
            {
                return GetCountForStatus(true);
            }
        }

        /// <summary>
        /// The count of all closed jobs in the current collection
        /// </summary>
        public int ClosedCount
        {
            get
            {
                return GetCountForStatus(false);
            }
        }

        /// <summary>
        /// Selects suggested jobs for a person based on specified filter parameters.
        /// Suitable jobs are determined on matches between person keywords and job keywords
        /// </summary>
        /// <param name="personId">file identifier</param>
        /// <param name="companyId">company identifier</param>
        /// <param name="contactId">company contact identifier</param>
        /// <param name="requiredSubmissionLevel">Minimum submission level required</param>
        /// <param name="includeTeam">Include jobs where person is team member</param>
        /// <param name="maxRows">Max rows to select or null for all</param>
        /// <returns>return a collection of jobs</returns>
        public ICollection<IJob> SelectJobSuggested(int? personId, int? companyId, int? contactId,
                                            PersonSubmissionLevelRecordType requiredSubmissionLevel,
                                            bool includeTeam, int? maxRows)
        {
            return RunToListAdaptor(() => _dao.SelectJobSuggested(personId, companyId, contactId, (byte)requiredSubmissionLevel, includeTeam, maxRows));
        }

        /// <summary>
        /// Updates job's profile content.
        /// </summary>
        /// <param name="job">job reference</param>
        /// <param name="profileHtml">profile html content</param>
        /// <param name="profile">profile content</param>
        /// <param name="modifiedUserId">identifier of logged user</param>
        /// <param name="isAudited">indicates whether to log a note in general audit file or not</param>
        /// <param name="comment">Any comment to log against the update.</param>
        /// <returns>indicates whether profile was updated or not</returns>
        public bool UpdateProfile(IJob job, string profileHtml, string profile, int? modifiedUserId,
                                  bool isAudited = false, string comment = null)
        {
            // A missing modifier defaults to the current user before the update is sent.
            if (modifiedUserId == null)
            {
                modifiedUserId = UserProxy.User.Id;
            }

            var result = _dao.UpdateProfile(job.Id, profileHtml, profile, modifiedUserId, isAudited, comment);
            if (result)
            {
                job.ProfileHtml = profileHtml;
                job.Profile = profile;
            }
            return result;
        }

        /// <summary>
        /// Counts the number for a particular status in this collection
        /// </summary>
        private int GetCountForStatus(bool isOpen)
        {
            var count = 0;
            // Counts only the items already loaded into this manager, not jobs in the database.
            foreach (var item in Items)
            {
                if (item.IsOpen == isOpen)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Gets validator class that validates jobs records.
        /// </summary>
        protected override IBaseDataValidator<IJob> GetDataValidator()
        {
            return new JobValidator(this);
        }

        /// <summary>
        /// Executes low-level call to update status.
        /// </summary>
        protected override bool PerformStatusUpdate(IBaseMainRecord record, int? statusId, int modifiedUserId, bool isAudited, string comment)
        {
            return _dao.UpdateStatus(record.Id, statusId, modifiedUserId, isAudited, comment);
        }

        /// <summary>
        /// Access group changes are reported as successful without any database call.
        /// </summary>
        protected override bool PerformAccessGroupUpdate(IBaseMainRecord record, int? accessGroupListItemId, int modifiedUserId, bool isAudited = false, string auditComment = null)
        {
            return true;
        }

        /// <summary>
        /// IJobManager.AfterInsert override - Create a task event for the new job
        /// </summary>
        /// <param name="dto">Saved data</param>
        /// <param name="item">Saved job</param>
        /// <returns>True if create succeeded</returns>
        protected override bool AfterInsert(IJobDto dto, IJob item)
        {
            // The task event service is optional; if none is registered no event is raised but the
            // base handler still runs.
            var taskEventService = IoC.Resolve<ITaskEventService>();
            taskEventService?.CreateTaskEventFromTrigger(DramevioTableId.Job, LastCommittedId, TaskTriggerAreaAction.CreateFromJobUpdate,
                                                        item.WorkType, item.CompanyId);

            return base.AfterInsert(dto, item);
        }

        /// <summary>
        /// IJobManager.AfterUpdate override - Create a task event for the job update
        /// </summary>
        /// <param name="dto">Saved data</param>
        /// <param name="item">Saved job</param>
        /// <returns>True if the update succeeded</returns>
        protected override bool AfterUpdate(IJobDto dto, IJob item)
        {
            // After a pre-insert LastCommittedId may be below 1, in which case the task event
            // falls back to the saved job's own id.
            var id = LastCommittedId; // for pre-inserts
            // The null check on item guards only this fallback; the trigger call below still reads
            // item.WorkType, so a null item fails there.
            if (item != null && id < 1) id = item.Id;
            var taskEventService = IoC.Resolve<ITaskEventService>();
            taskEventService?.CreateTaskEventFromTrigger(DramevioTableId.Job, id, TaskTriggerAreaAction.UpdateFromJobUpdate, 
                                                        item.WorkType, item.CompanyId);

            return base.AfterUpdate(dto, item);
        }

        /// <summary>
        /// Create task event for job delete
        /// </summary>
        /// <param name="item">Job data</param>
        /// <returns>true if deletes the record record</returns>
        protected override bool AfterDelete(IJob item)
        {
            var taskEventService = IoC.Resolve<ITaskEventService>();
            taskEventService?.CreateTaskEventFromTrigger(DramevioTableId.Job, LastCommittedId, TaskTriggerAreaAction.DeleteFromJobUpdate,item.WorkType, 
                                                        item.CompanyId);
            return base.AfterDelete(item);
        }

        /// <summary>
        /// Create task event for job update to is-archive-pending = 1
        /// </summary>
        /// <param name="item">Job data</param>
        /// <returns>true if marked job record for archive</returns>
        protected override bool AfterMarkForArchive(IJob item)
        {
            var taskEventService = IoC.Resolve<ITaskEventService>();
            // Archive marking raises the same update trigger as a normal job update.
            taskEventService?.CreateTaskEventFromTrigger(DramevioTableId.Job, LastCommittedId, TaskTriggerAreaAction.UpdateFromJobUpdate,
                                                        item.WorkType, item.CompanyId);
            return base.AfterMarkForArchive(item);
        }


        /// <summary>
        /// Update the job configuration (role) options.
        /// </summary>
        /// <param name="jobId">Identifier of job being updated.</param>
        /// <param name="modifiedUserId">User updating object.</param>
        /// <param name="configOptions">The new job configuration options to save.</param>
        /// <returns>True if update is successful</returns>
        public bool UpdateConfigOptions(int jobId, int modifiedUserId, IJobConfigurationOptions configOptions)
        {
            // Null options are stored as null rather than as serialised empty JSON.
            var json = (configOptions == null) ? null : Serialisers.JsonConvertHelper.Serialise(configOptions);
            return _dao.UpdateConfigOptions(jobId, modifiedUserId, json);
        }
    }
}
