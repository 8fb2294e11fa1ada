/*
 * Manages placement records by handing each request to one placement data access object and
 * shaping what comes back. Selects pass a delegate to the inherited RunToListAdaptor or
 * RunToAdaptor, which produce the returned business objects; id lists are first flattened with
 * ConvertIntListToCommaString. Most update methods call the DAO first and copy the new values onto
 * the passed-in placement only when the DAO reports success, so a failed write leaves the
 * in-memory object untouched. Composite selects map the XML sections of one DAO result into typed
 * collections. After insert, update, delete and archive, a task event is raised through an
 * IoC-resolved service before control returns to the base manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.DataProxies.Helpers;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Accounting.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Interfaces.People.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessObjects;
using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Lib.Accounting;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.People;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Placements;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Placement-specific manager on the shared main-record manager base. It keeps its own typed
    /// DAO reference beside the base's, plus an optional currency used by the convenience selects.
    /// </summary>
    public class PlacementManager : BaseMainRecordBusinessObjectManager<IPlacement, Placement, IPlacementSelectDto, IPlacementDto>, IPlacementManager
    {
        /// <summary>
        /// Typed view of the DAO that the base class also holds. Every placement-specific call goes
        /// through it, so it must be the same object the base uses.
        /// </summary>
        private readonly IPlacementDao _dao;
        /// <summary>
        /// Set only by the public parameterised constructor; the parameterless constructor leaves
        /// it null. SelectForPerson, SelectForJob, SelectForCompany, SelectForContact,
        /// SelectByJobId and SelectNeedsAmending pass it as the currency for their results.
        /// </summary>
        private readonly int? _defaultCurrencyId;

        /// <summary>
        /// Builds the DAO with a null data proxy and the id of the user held by StaticUserProxy, so
        /// that static user must already be set when this runs. A call with no arguments binds here
        /// rather than to the all-optional constructor, so the default currency stays null.
        /// </summary>
        public PlacementManager() : this(new PlacementDao(null, StaticUserProxy.UserProxy.User.Id), new PlacementAdaptor(), ManagerOptionMode.Normal, null) { }

        /// <summary>
        /// Every argument is optional. The DAO is always built with the StaticUserProxy user id,
        /// even when a userProxy is passed, because that argument only reaches the base
        /// constructor.
        /// </summary>
        public PlacementManager(IUserProxy userProxy = null, 
                                IDataProxy dataProxy = null,
                                ManagerOptionMode? managerOptionMode = null,
                                int? defaultCurrencyId = null) : this(new PlacementDao(dataProxy, StaticUserProxy.UserProxy.User.Id),
                                                                          new PlacementAdaptor(), managerOptionMode, userProxy)
        {
            // Kept for the convenience selects, which read it on every call rather than taking a
            // currency argument.
            _defaultCurrencyId = defaultCurrencyId;
            // Re-reads the DAO from the base class's Dao property after the chained constructors
            // have run. It is the same object the private constructor already stored.
            _dao = (IPlacementDao)Dao;
        }

        /// <summary>
        /// Common target of both public constructors. It hands the DAO, adaptor, mode and user
        /// proxy to the base, then records the table id for placements.
        /// </summary>
        private PlacementManager(IPlacementDao dao, ICommonWorkspaceAdaptor<IPlacement, IPlacementSelectDto, IPlacementDto> adaptor, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy)
        {
            this._dao = dao;
            // Assigned after the base constructor has finished, so code in the base constructor
            // sees TableId before this value is set.
            TableId = (int)DramevioTableId.Placement;
        }

        #region Properties

        /// <summary>
        /// Holds no state of its own. Reads and writes go straight to the DAO, so the flag lasts as
        /// long as that DAO instance.
        /// </summary>
        public bool IsEstimatedValueUpdated
        {
            get { return _dao.IsEstimatedValueUpdated; }
            set { _dao.IsEstimatedValueUpdated = value; }
        }

        #endregion

        #region IPlacementManager Members

        /// <summary>
        /// Gets placements based on passed in api dto data, utilises paging
        /// </summary>
        /// <param name="startRowNumber"> Page start row </param>
        /// <param name="endRowNumber"> Page end row </param>
        public IEnumerable<IPlacement> ApiFromCriteriaSelect(DateTime? createdFromDateTime,
                                                                   DateTime? createdToDateTime,
                                                                   DateTime? modifiedFromDateTime,
                                                                   DateTime? modifiedToDateTime,
                                                                   IEnumerable<int> createdUserIdList,
                                                                   IEnumerable<int> filledByUserIdList,
                                                                   IEnumerable<int> companyIdList,
                                                                   IEnumerable<int> contactIdList,
                                                                   IEnumerable<int> statusIdList,
                                                                   int? startRowNumber,
                                                                   int? endRowNumber)
        {
            // Each id list becomes a comma string for the DAO; the date bounds and paging rows are
            // passed through unchanged.
            return RunToListAdaptor(() => _dao.ApiFromCriteriaSelect(createdFromDateTime,
                                                                    createdToDateTime,
                                                                    modifiedFromDateTime,
                                                                    modifiedToDateTime,
                                                                    createdUserIdList.ConvertIntListToCommaString(),
                                                                    filledByUserIdList.ConvertIntListToCommaString(),
                                                                    companyIdList.ConvertIntListToCommaString(),
                                                                    contactIdList.ConvertIntListToCommaString(),
                                                                    statusIdList.ConvertIntListToCommaString(),
                                                                    startRowNumber,
                                                                    endRowNumber));
        }

        /// <summary>
        ///     Stored procedure to select placements for specific placementIds
        /// </summary>
        /// <returns>Collection of basic info placements based on passed in search criteria</returns>
        public ICollection<IPlacement> SelectForClosing(IEnumerable<int> placementIdList)
        {
            // The ids are flattened into one comma string, so the DAO receives them all in a
            // single call.
            return RunToListAdaptor(() => _dao.SelectForClosing(placementIdList.ConvertIntListToCommaString()));
        }

        public ICollection<IPlacement> BulkUpdateEndDate(IEnumerable<int> placementIdList, int userId, DateTime newEndDate, ContractPeriodContractOption contractOption, string notes, int? reasonListItemId, bool updateEstimatedValue)
        {
            // The contract option enum goes to the DAO as a byte. The returned rows are wrapped as
            // placements for the caller.
            return RunToListAdaptor(() => _dao.BulkUpdateEndDate(placementIdList.ConvertIntListToCommaString(), userId, newEndDate, (byte)contractOption, notes, reasonListItemId, updateEstimatedValue));
        }

        public bool TerminatePlacementsByIdList(IEnumerable<int> placementIdList, int userId, DateTime terminationDate, bool updateEstimatedValue)
        {
            // Returns the DAO's success flag directly. No loaded placement objects are refreshed,
            // so callers holding them must reload to see the terminated state.
            return _dao.TerminatePlacementsByIdList(placementIdList.ConvertIntListToCommaString(), userId, terminationDate, updateEstimatedValue);
        }

        public bool CloseOpenEndedPlacementsByIdList(IEnumerable<int> placementIdList, int userId)
        {
            // Like termination, this only reports the DAO result and does not touch placements
            // already held in memory.
            return _dao.CloseOpenEndedPlacementsByIdList(placementIdList.ConvertIntListToCommaString(), userId);
        }

        public IPlacement SelectFirst(int id, int? currencyId, bool isApi = false)
        {
            // isApi is forwarded to the DAO unchanged; currencyId may be null.
            return RunToAdaptor(() => _dao.SelectFirst(id, currencyId, isApi));
        }

        public IPlacement SelectForJobAndPerson(int jobId, int personId)
        {
            // Looks up the placement that joins one job and one person, and wraps the single DAO
            // row through RunToAdaptor.
            return RunToAdaptor(() => _dao.SelectForJobAndPerson(jobId, personId));
        }

        public ICollection<IPlacement> SelectAdvancedFind(string searchText, bool? activeState, int? associatedUserId, bool includeOwnerUser, bool includeCreatedUser, bool includeFilledByUser, bool includePermanent = true, bool includeContract = true, bool includeTemporary = true)
        {
            // DisableUpdates runs before the read here, as it does in SelectBasic,
            // SelectLightweight and SelectForRecord; the other selects in this class do not call
            // it.
            DisableUpdates();

            // A null workTypes sends no work type filter. It stays null when all three flags are
            // true, because the block below is skipped.
            string workTypes = null;
            // The block runs only when at least one type is excluded. If all three flags are
            // false, nothing is appended and workTypes is still null.
            if (!includePermanent || !includeContract || !includeTemporary)
            {
                if (includePermanent)
                    workTypes = ((Int32)WorkType.Permanent).ToString();

                // The comma goes in only when an earlier type was already written. For example,
                // permanent excluded with contract and temporary included gives the Contract
                // value, a comma, then the Temporary value.
                if (includeContract)
                    workTypes = workTypes + (String.IsNullOrEmpty(workTypes) ? "" : ",") + ((Int32)WorkType.Contract).ToString();

                if (includeTemporary)
                    workTypes = workTypes + (String.IsNullOrEmpty(workTypes) ? "" : ",") + ((Int32)WorkType.Temporary).ToString();
            }

            // The work-type string is passed on with the search text and the three user-role
            // flags.
            return RunToListAdaptor(() => _dao.SelectAdvancedFind(searchText, activeState, workTypes, associatedUserId, includeOwnerUser, includeCreatedUser, includeFilledByUser));
        }

        public ICollection<IPlacement> SelectBasic(IEnumerable<int> idList, DramevioTableId tableId, int recordId, bool includeExternal)
        {
            DisableUpdates();
            // The table enum goes to the DAO as an int, and the id list as a comma string.
            return RunToListAdaptor(() => _dao.SelectBasic(idList.ConvertIntListToCommaString(), (int)tableId, recordId, includeExternal));
        }

        public ICollection<IPlacement> SelectForPersonsTradeAssignments(int? personId, int? tradeDetailId)
        {
            // Both filters are nullable and are passed through as given.
            return RunToListAdaptor(() => _dao.SelectForPersonsTradeAssignments(personId, tradeDetailId));
        }

        public ICollection<IPlacement> SelectLightweight(DramevioTableId tableId, int recordId, bool includeExternal = true, bool includeNotStarted = false)
        {
            DisableUpdates();
            // Same pattern as SelectBasic, without an id list. The default arguments include
            // external placements but leave out ones not yet started.
            return RunToListAdaptor(() => _dao.SelectLightweight((int)tableId, recordId, includeExternal, includeNotStarted));
        }

        public ICollection<IPlacement> SelectForRecord(DramevioTableId tableId, int recordId, int? currencyId, IPlacementFilterParameters parameters, string filterText = null, int? startRow = null, int? endRow = null)
        {
            DisableUpdates();
            // The filter object's six flags are passed one by one, so parameters must not be null.
            // startRow and endRow page the result and are passed through unchanged.
            return RunToListAdaptor(() => _dao.SelectForRecord((int)tableId, recordId, currencyId, parameters.IncludeLive, parameters.IncludeEnded, parameters.IncludeDidNotStart, parameters.IncludePermanent, parameters.IncludeContract, parameters.IncludeTemporary, filterText, startRow, endRow));
        }

        public ICollection<int> SelectIdsForRecord(DramevioTableId tableId, int recordId, int? currencyId, IPlacementFilterParameters parameters, string filterText = null)
        {
            // Takes the same filters as SelectForRecord but has no paging. It calls the DAO
            // directly, without DisableUpdates or an adaptor.
            var xmlData = _dao.SelectIdsForRecord((int)tableId, recordId, currencyId, parameters.IncludeLive, parameters.IncludeEnded, parameters.IncludeDidNotStart, parameters.IncludePermanent, parameters.IncludeContract, parameters.IncludeTemporary, filterText);
            if (xmlData != null)
            {
                // The DAO result is parsed as a list of integers. When the DAO returns null, the
                // method returns null, not an empty list.
                return XmlDataHelper.GetValueList<int>(xmlData);
            }
            return null;
        }

        public IPlacementRecordStatistics SelectStatistics(int placementId, int currencyId)
        {
            // Passes straight through; currencyId here is required, not nullable.
            return _dao.SelectStatistics(placementId, currencyId);
        }

        public IPlacementControllerData SelectControllerData(IEnumerable<int> userIdList, IEnumerable<int> teamIdList, bool includeRecordOwner, bool includeTemp, bool includeContract, DateTime? fromDate, DateTime? toDate)
        {
            // One DAO call returns several XML sections. The result is used without a null check,
            // unlike the other composite selects below.
            var placementData = _dao.SelectControllerData(userIdList.ConvertIntListToCommaString(), teamIdList.ConvertIntListToCommaString(), includeRecordOwner, includeTemp, includeContract, fromDate, toDate);

            // Each section is mapped separately into placements, jobs, work shifts and cover
            // options.
            return new PlacementControllerData
            {
                Placements = placementData.PlacementData.MapXmlData<IPlacement>(),
                Jobs = placementData.JobData.MapXmlData<IJob>(),
                WorkShifts = placementData.WorkShiftData.MapXmlData<IWorkShift>(),
                PlacementCoverOptions = placementData.PlacementCoverData.MapXmlData<IPlacementCoverOption>(),
            };
        }

        public IPlacementData SelectDataUsingJob(int jobId, int? personId)
        {
            var placementData = _dao.SelectDataUsingJob(jobId, personId);
            // A null DAO result gives null. Otherwise jobId is forwarded so the built data carries
            // the job it was requested for.
            return placementData == null ? null : ConvertPlacementData(placementData, jobId);
        }

        public IPlacementData SelectDataUsingContact(int contactId, int personId)
        {
            var placementData = _dao.SelectDataUsingContact(contactId, personId);
            // No job is involved in this path, so 0 is passed as the job id recorded on the
            // result.
            return placementData == null ? null : ConvertPlacementData(placementData, 0);
        }

        public IPlacementPersonData SelectPersonDataForPlacement(int personId)
        {
            // Returns null when the DAO finds nothing. Otherwise only the trade details section is
            // mapped.
            var data = _dao.SelectPersonDataForPlacement(personId);
            if (data == null)
            {
                return null;
            }

            return new PlacementPersonData
            {
                TradeDetails = data.TradeDetailsData.MapXmlData<IPersonTradeDetail>()
            };
        }

        public IPlacementExternalCompanyData SelectPlacementExternalCompanyData(int companyId, int? personId)
        {
            // Returns null when the DAO finds nothing. The company section is mapped as a single
            // object and the others as lists.
            var placement = _dao.SelectPlacementExternalCompanyData(companyId, personId);
            if (placement == null)
            {
                return null;
            }

            return new PlacementExternalCompanyData
            {
                Company = placement.CompanyData.MapXmlFirstData<Interfaces.Companies.BusinessObjects.ICompany>(),
                Contacts = placement.ContactData.MapXmlData<Interfaces.Companies.BusinessObjects.ICompanyContact>(),
                Addresses = placement.AddressData.MapXmlData<IAddressLink>(),
                CompanyDepartments = placement.CompanyDepartmentData.MapXmlData<Interfaces.Companies.BusinessObjects.ICompanyDepartment>(),
            };
        }

        /// <summary>
        ///     Stored procedure to select placements for specific personId
        /// </summary>
        /// <param name="personId">personId to retrieve placements</param>
        public ICollection<IPlacement> SelectForPerson(int personId)
        {
            // Filters only by person; linked contacts, open-only and needs-amending are all off,
            // and the currency is the constructor default.
            return Select(null, null, null, null, personId, false, false, null, null, _defaultCurrencyId, false);
        }

        public ICollection<IPlacement> SelectForJob(int jobId)
        {
            // Filters only by job. Unlike SelectByJobId, includeLinkedContact is false here.
            return Select(null, null, jobId, null, null, false, false, null, null, _defaultCurrencyId, false);
        }

        public ICollection<IPlacement> SelectForCompany(int companyId)
        {
            // Filters only by company, with the same fixed flags as SelectForPerson.
            return Select(null, companyId, null, null, null, false, false, null, null, _defaultCurrencyId, false);
        }

        public ICollection<IPlacement> SelectForContact(int contactId)
        {
            // Filters only by contact, with linked contacts left out.
            return Select(null, null, null, contactId, null, false, false, null, null, _defaultCurrencyId, false);
        }

        /// <summary>
        /// Stored procedure to select placements
        /// </summary>
        /// <param name="recordType">Avaliable recordtypes: all, companies, jobs, contacts or people</param>
        /// <param name="companyId">Placement connected to this company</param>
        /// <param name="jobId">Placement connected to this job</param>
        /// <param name="companyContactId">Placement connected to this contact</param>
        /// <param name="personId">Placement connected to this person</param>
        /// <param name="includeLinkedContact">Specify wheter to include linked people in the list of contacts</param>
        /// <param name="openOnly">Specify whether to get all placements or just the open ones</param>
        /// <param name="filledByUserId">Placement filled by this user</param>
        /// <param name="ownerUserId">Placement owner by this user</param>
        /// <returns>Collection of placements based on passed in search criteria</returns>
        public ICollection<IPlacement> Select(PlacementSource? recordType, int? companyId, int? jobId, int? companyContactId, int? personId, bool includeLinkedContact, bool openOnly, int? filledByUserId, int? ownerUserId, int? currencyId, bool needAmending)
        {
            // The DAO takes needAmending before currencyId, the reverse of this method's parameter
            // order, so the two are swapped in the call. The record type enum goes as a nullable
            // byte.
            return RunToListAdaptor(() => _dao.Select((byte?)recordType, companyId, jobId, companyContactId, personId, includeLinkedContact, openOnly, filledByUserId, ownerUserId, needAmending, currencyId));
        }

        /// <summary>
        /// Stored procedure to select expired placements, by using the expirydate column of the placement table
        /// </summary>
        /// <returns>Collection of placements based on passed in search criteria</returns>
        public ICollection<IPlacement> SelectExpired()
        {
            // No arguments; the DAO decides which rows count as expired.
            return RunToListAdaptor(() => _dao.SelectExpired());
        }

        /// <summary>
        /// Stored procedure to select placements for the consultant profit report
        /// </summary>
        /// <param name="dateFrom">Start Date</param>
        /// <param name="dateTo">End Date</param>
        /// <returns>Collection of placements based on passed in search criteria</returns>
        public ICollection<IPlacement> ProfitReportPlacementSelect(DateTime dateFrom, DateTime dateTo)
        {
            // The public name differs from the DAO method it calls; the dates pass through
            // unchanged.
            return RunToListAdaptor(() => _dao.ConsultantProfitReportPlacementsSelect(dateFrom, dateTo));
        }

        public int[] PlacementIdList(ICollection<IPlacement> placements)
        {
            // Keeps the collection's order. A null collection makes LINQ throw
            // ArgumentNullException.
            return placements.Select(placement => placement.Id).ToArray();
        }

        public string PlacementIdListText(ICollection<IPlacement> placements)
        {
            // The null-coalesce means callers always get a string, never null.
            return placements.Select(item => item.Id).ConvertIntListToCommaString() ?? string.Empty;
        }

        public ICollection<IPlacement> SelectByJobId(int jobId)
        {
            // Same filter as SelectForJob except that includeLinkedContact is true.
            return Select(null, null, jobId, null, null, true, false, null, null, _defaultCurrencyId, false);
        }

        /// <summary>
        /// Stored procedure to select placements for timesheet processing
        /// </summary>
        /// <returns>Collection of placements based on passed in search criteria</returns>
        public ICollection<IPlacement> SelectForTimesheetProcessing(DateTime? timesheetStartDate, TimesheetPeriodUnit timesheetPeriodUnit, int timesheetPeriodUnitCount, DateTime? fromDate, DateTime? toDate, Int32 timesheetOption, IEnumerable<Int32> timesheetStatusIdList,
                                                                            IEnumerable<Int32> filledByUserIdList, IEnumerable<Int32> filledByUserGroupIdList, IEnumerable<Int32> jobIdList, Int32? accountingEntityId)
        {
            // Sorting runs inside the delegate, on the DAO rows before they are wrapped, so the
            // returned list follows person first name. The period unit enum goes to the DAO as an
            // int.
            return RunToListAdaptor(() => _dao.SelectForTimesheetProcessing(timesheetStartDate, (Int32)timesheetPeriodUnit, timesheetPeriodUnitCount, fromDate, toDate, timesheetOption,
                                        timesheetStatusIdList.ConvertIntListToCommaString(), filledByUserIdList.ConvertIntListToCommaString(), filledByUserGroupIdList.ConvertIntListToCommaString(), 
                                        jobIdList.ConvertIntListToCommaString(), accountingEntityId).OrderBy(obj => obj.PersonFirstName).ToList());
        }

        public ICollection<IPlacement> SelectForNoTimesheetProcessing(DateTime? startDate, DateTime? endDate, int? placementId, Boolean mergeData = false)
        {
            // mergeData chooses the inherited merge variant, called with true. Both branches send
            // the same DAO query.
            if (mergeData)
            {
                // Only the wrapping step differs from the plain path below.
                return RunToListAdaptorWithMerge(() => _dao.SelectForNoTimesheetProcessing(startDate, endDate, placementId), true);
            }

            return RunToListAdaptor(() => _dao.SelectForNoTimesheetProcessing(startDate, endDate, placementId));
        }

        public void LoadAndAssignJobDescription(IPlacement placement, Boolean reload = false)
        {
            // The description is loaded from the data layer once per placement object. After that
            // the loaded flag stops any further read unless a reload is requested.
            if (placement.IsJobDescriptionLoaded && !reload) 
            { 
                return; 
            }

            // Reads by id, so the placement must already have been saved. The flag is set only
            // after the read succeeds, so a failed read leaves the description to be retried on
            // the next call.
            placement.JobDescription = _dao.LoadJobDescription(placement.Id);
            placement.IsJobDescriptionLoaded = true;
        }

        /// <summary>
        /// Additional information are the contract fields that can be updated by the user at anytime after a placement is inserted or removed from a job
        /// </summary>
        [Obsolete("Not in use and not maintained")]
        public bool UpdateAdditionalInfo(IPlacement placement, Int32 modifiedUserId, Int32? invoiceCompanyContactId, string purchaseOrderNumber,
                                        Int32? departmentUserGroupId, Int32? divisionUserGroupId, Int32? costCentreId, string reasonForLeaving, Int32? agencyCompanyId, NoticeType noticeInterval, Int32 noticePeriod,
                                        Int32? payrollReferenceId, Int32? chargeCurrencyId, Int32? paymentCurrencyId, PlacementCheckInOption checkInOption, bool poNumberChecked,
                                        bool isTimesheetsRequired, OnlineTimesheetAuthorisation onlineTimesheetAuthorisation, DateTime? onlineTimesheetStartDate, BusinessType employmentType, Int32? parentPlacementId)
        {
            var result = _dao.PlacementAdditionalInfoUpdate(placement.Id, modifiedUserId, invoiceCompanyContactId, purchaseOrderNumber, departmentUserGroupId, divisionUserGroupId,
                                                            costCentreId, reasonForLeaving, agencyCompanyId, (Int32)noticeInterval, noticePeriod, payrollReferenceId, chargeCurrencyId, paymentCurrencyId, 
                                                            (byte)checkInOption, poNumberChecked, isTimesheetsRequired, (byte)onlineTimesheetAuthorisation, onlineTimesheetStartDate, (byte)employmentType, parentPlacementId);

            if (result == false)
            {
                return result; 
            }
            
            placement.InvoiceCompanyContactId = invoiceCompanyContactId;
            placement.PurchaseOrderNumber = purchaseOrderNumber;
            placement.DepartmentUserGroupId = departmentUserGroupId;
            placement.DivisionUserGroupId = divisionUserGroupId;
            placement.CostCentreId = costCentreId;
            placement.ReasonForLeaving = reasonForLeaving;
            placement.AgencyCompanyId = agencyCompanyId;
            placement.NoticeInterval = noticeInterval;
            placement.NoticePeriod = noticePeriod;
            placement.PayrollReferenceId = payrollReferenceId;
            placement.ChargeCurrencyId = chargeCurrencyId;
            placement.PaymentCurrencyId = paymentCurrencyId;
            placement.CheckInOption = checkInOption;
            placement.PoNumberChecked = poNumberChecked;
            placement.IsTimesheetsRequired = isTimesheetsRequired;
            placement.OnlineTimesheetAuthorisation = onlineTimesheetAuthorisation;
            placement.OnlineTimesheetStartDate = onlineTimesheetStartDate;
            placement.EmploymentType = employmentType;
            placement.ParentPlacementId = parentPlacementId;

            return result;
        }

        /// <summary>
        /// Stored procedure to retrieve placements that need to be checked in
        /// </summary>
        /// <returns>Collection of placements based on passed in search criteria</returns>
        public ICollection<IPlacement> SelectCheckInRequired(DateTime? date, int? userId, bool? includeTeam, bool includeFilledByUser, bool includeJobOwner)
        {
            // All filters are passed straight to the DAO; includeTeam is nullable while the two
            // role flags are not.
            return RunToListAdaptor(() => _dao.SelectCheckInRequired(date, userId, includeTeam, includeFilledByUser, includeJobOwner));
        }

        public bool UpdateEmploymentType(IPlacement placement, int modifiedUserId, int? employmentTypeListItemId, DramevioTableId? employmentTypeTableId, int? employmentTypeRecordId)
        {
            // Unlike the contact and date updates below, this one does not change ModifiedDateTime
            // or ModifiedUserId on the in-memory placement.
            if (!_dao.UpdateEmploymentType(placement.Id, modifiedUserId, employmentTypeListItemId, (int?)employmentTypeTableId, employmentTypeRecordId))
                return false;

            // The table id is stored as the nullable enum, while the DAO received it as a nullable
            // int.
            placement.EmploymentTypeListItemId = employmentTypeListItemId;
            placement.EmploymentTypeTableId = employmentTypeTableId;
            placement.EmploymentTypeRecordId = employmentTypeRecordId;

            return true;
        }

        public bool UpdateNoticePeriod(IPlacement placement, int modifiedUserId, NoticeType noticeInterval, int noticePeriod)
        {
            // The notice interval enum goes to the DAO as a nullable int; the in-memory object
            // keeps the enum.
            if (!_dao.UpdateNoticePeriod(placement.Id, modifiedUserId, (int?)noticeInterval, noticePeriod))
                return false;

            placement.NoticePeriod = noticePeriod;
            placement.NoticeInterval = noticeInterval;

            return true;
        }

        public bool UpdatePurchaseOrderNumber(IPlacement placement, int modifiedUserId, string purchaseOrderNumber)
        {
            // On failure the object's purchase order number keeps its old value.
            if (!_dao.UpdatePurchaseOrderNumber(placement.Id, modifiedUserId, purchaseOrderNumber))
                return false;

            placement.PurchaseOrderNumber = purchaseOrderNumber;

            return true;
        }

        public bool SetAsInvoiced(int placementId)
        {
            // Looks only in the items this manager has already loaded.
            var placement = Items.FirstOrDefault(p => p.Id == placementId);
            if (placement != null)
            {
                // A loaded placement is changed through a modification workspace and committed,
                // rather than through the direct DAO call used below.
                var workspace = CreateWorkSpaceForModification(placement);

                // Uses the local clock of this process at the moment of the call.
                workspace.Item.InvoicedDate = DateTime.Now;

                return workspace.Commit(true);
            }
            
            // Placements that are not loaded are marked by id alone, and no in-memory object is
            // changed.
            return _dao.SetPlacementAsInvoiced(placementId);
        }

        /// <summary>
        /// Stored procedure to update status
        /// </summary>
        /// <param name="record">Business Object to update status</param>
        /// <param name="statusId">New status listitem id</param>
        /// <param name="modifiedUserId">User perfoming the modification</param>
        /// <returns>Result of update</returns>
        protected override bool PerformStatusUpdate(IBaseMainRecord record, int? statusId, int modifiedUserId, bool isAudited, string comment)
        {
            // Base-class hook. Only the record's id is used, and the audit flag and comment go
            // through unchanged.
            return _dao.UpdateStatus(record.Id, statusId, modifiedUserId, isAudited, comment);
        }
        
        public bool UpdateStartDate(IPlacement placement, DateTime? startDate, int modifiedUserId, bool isAudited, string auditComment)
        {
            // The DAO write comes first; the object's modified stamp and start date change only if
            // it succeeds.
            var result = _dao.UpdateStartDate(placement.Id, startDate, modifiedUserId, isAudited, auditComment);
            if (result)
            {
                // The in-memory modified time comes from the local clock, not from a value
                // returned by the DAO.
                placement.ModifiedDateTime = DateTime.Now;
                placement.ModifiedUserId = modifiedUserId;
                placement.StartDate = startDate;
            }
            return result;
        }

        public bool UpdateEndDate(IPlacement placement, DateTime? endDate, int modifiedUserId, bool isAudited, string auditComment = null)
        {
            // Same pattern as UpdateStartDate; auditComment defaults to null.
            var result = _dao.UpdateEndDate(placement.Id, endDate, modifiedUserId, isAudited, auditComment);
            if (result)
            {
                placement.ModifiedDateTime = DateTime.Now;
                placement.ModifiedUserId = modifiedUserId;
                placement.EndDate = endDate;
            }
            return result;
        }

        public bool UpdateLocation(IPlacement placement, Int32 locationId, string name, Int32 modifiedUserId, bool isAudited, string auditComment)
        {
            // Only the location id reaches the DAO. The name is copied onto the object so it can
            // show the new location without a reload.
            var result =_dao.UpdateLocation(placement.Id, locationId, modifiedUserId, isAudited, auditComment);
            if (result) 
            {
                placement.ModifiedDateTime = DateTime.Now;
                placement.ModifiedUserId = modifiedUserId;
                placement.LocationId = locationId;
                placement.LocationName = name;
            }
            return result;
        }

        public bool UpdateCountry(IPlacement placement, Int32 countryId, string name, Int32 modifiedUserId, bool isAudited, string auditComment)
        {
            // As with location, the country name is kept only in memory.
            var result = _dao.UpdateCountry(placement.Id, countryId, modifiedUserId, isAudited, auditComment);
            if (result)
            {
                placement.ModifiedDateTime = DateTime.Now;
                placement.ModifiedUserId = modifiedUserId;
                placement.CountryId = countryId;
                placement.CountryName = name;
            }
            return result;
        }

        public bool UpdateCareerLevel(IPlacement placement, Int32? careerLevelListItemId, string name, Int32 modifiedUserId, bool isAudited, string auditComment)
        {
            // A null list item id is passed through, and on success both the id and the name are
            // set on the object.
            var result = _dao.UpdateCareerLevel(placement.Id, careerLevelListItemId, modifiedUserId, isAudited, auditComment);
            if (result)
            {
                placement.ModifiedDateTime = DateTime.Now;
                placement.ModifiedUserId = modifiedUserId;
                placement.CareerLevelListItemId = careerLevelListItemId;
                placement.CareerLevelName = name;
            }
            return result;
        }

        public bool UpdateJobFunction(IPlacement placement, Int32? jobFunctionListItemId, string name, Int32 modifiedUserId, bool isAudited = false, string auditComment = null)
        {
            // Same pattern as UpdateCareerLevel, with audit off by default.
            var result = _dao.UpdateJobFunction(placement.Id, jobFunctionListItemId, modifiedUserId, isAudited, auditComment);
            if (result)
            {
                placement.ModifiedDateTime = DateTime.Now;
                placement.ModifiedUserId = modifiedUserId;
                placement.JobFunctionListItemId = jobFunctionListItemId;
                placement.JobFunctionName = name;
            }
            return result;
        }

        public ICollection<IPlacement> SelectNeedsAmending(int? userId)
        {
            // Uses openOnly true, the given user as the filled-by filter, and needAmending true.
            return Select(null, null, null, null, null, false, true, userId, null, _defaultCurrencyId, needAmending: true);
        }

        public bool AccountingUpdate(IPlacement placement, Int32 modifiedUserId, DateTime? onlineTimesheetStartDate, BusinessType employmentType, bool isTimesheetsRequired, bool hasExpenses)
        {
            // The employment type enum goes to the DAO as a byte. On success all four values plus
            // the modified stamp are copied onto the object.
            var result = _dao.AccountingUpdate(placement.Id, modifiedUserId, onlineTimesheetStartDate, (byte)employmentType, isTimesheetsRequired, hasExpenses);
            if (result)
            {
                placement.ModifiedDateTime = DateTime.Now;
                placement.ModifiedUserId = modifiedUserId;
                placement.OnlineTimesheetStartDate = onlineTimesheetStartDate;
                placement.EmploymentType = employmentType;
                placement.IsTimesheetsRequired = isTimesheetsRequired;
                placement.HasExpenses = hasExpenses;
            }
            return result;
        }
        public bool DetailsUpdate(IPlacement placement, Int32 modifiedUserId, 
                                  DateTime? startDate, DateTime? endDate, string jobTitle, 
                                  string purchaseOrderNumber, Int32 noticePeriod, NoticeType noticeInterval, 
                                  TimeSpan? startTime, TimeSpan? endTime, string locationName, string expectedDuration, 
                                  DateTime? notificationDate, string reasonForLeaving, bool wantsToLeave, 
                                  PlacementCheckInOption checkInOption, bool poNumberChecked, string jobDescription, string jobDescriptionHtml, 
                                  bool isAvailable, WorkCapacity workCapacity, PlacementStatus status)
        {

            // The three enums go to the DAO as bytes. On success the object's fields are set from
            // the same arguments.
            var result = _dao.DetailsUpdate(placement.Id, modifiedUserId,
                                            startDate, endDate, jobTitle, purchaseOrderNumber,
                                            noticePeriod, (byte)noticeInterval, startTime, endTime, locationName, expectedDuration,
                                            notificationDate, reasonForLeaving, wantsToLeave, 
                                            (byte)checkInOption, poNumberChecked, jobDescription, jobDescriptionHtml, isAvailable, (byte)workCapacity);
            if (result)
            {
                placement.ModifiedDateTime = DateTime.Now;
                placement.ModifiedUserId = modifiedUserId;
                placement.StartDate = startDate;
                placement.EndDate = endDate;
                placement.JobTitle = jobTitle;
                placement.PurchaseOrderNumber = purchaseOrderNumber;
                placement.NoticePeriod = noticePeriod;
                placement.StartTime = startTime;
                placement.EndTime = endTime;
                placement.LocationName = locationName;
                placement.ExpectedDuration = expectedDuration;
                placement.NotificationDate = notificationDate;
                placement.ReasonForLeaving = reasonForLeaving;
                placement.WantsToLeave = wantsToLeave;
                placement.CheckInOption = checkInOption;
                placement.PoNumberChecked = poNumberChecked;
                placement.JobDescription = jobDescription;
                placement.IsAvailable = isAvailable;
                placement.WorkCapacity = workCapacity;
                placement.Status = status;
            }

            return result;
        }
        
        public bool UpdateWorkingForContact(IPlacement item, Int32 modifiedUserId, Int32? contactId, string firstName, string lastName)
        {
            // Only the contact id reaches the DAO. The names are copied onto the object for
            // display.
            var result = _dao.UpdateWorkingForContact(item.Id, modifiedUserId, contactId);
            if (result)
            {
                item.ModifiedDateTime = DateTime.Now;
                item.ModifiedUserId = modifiedUserId;
                item.WorkingForCompanyContactId = contactId;
                item.WorkingForContactFirstName = firstName;
                item.WorkingForContactLastName = lastName;
            }
            return result;
        }

        public bool UpdateMainContact(IPlacement item, Int32 modifiedUserId, Int32? contactId, string firstName, string lastName, Int32? accessUserGroupId, string accessUserGroupName)
        {
            // The DAO receives only the contact id. The access user group id and name given by the
            // caller are applied in memory with the contact names.
            var result = _dao.UpdateMainContact(item.Id, modifiedUserId, contactId);
            if (result)
            {
                item.ModifiedDateTime = DateTime.Now;
                item.ModifiedUserId = modifiedUserId;
                item.CompanyContactId = contactId;
                item.ContactFirstName = firstName;
                item.ContactLastName = lastName;
                item.AccessUserGroupId = accessUserGroupId;
                item.AccessUserGroupName = accessUserGroupName;
            }
            return result;
        }

        public bool UpdateInvoiceContact(IPlacement item, Int32 modifiedUserId, Int32? contactId, string firstName, string lastName)
        {
            // Same pattern as UpdateWorkingForContact, applied to the invoice contact fields.
            var result = _dao.UpdateInvoiceContact(item.Id, modifiedUserId, contactId);
            if (result)
            {
                item.ModifiedDateTime = DateTime.Now;
                item.ModifiedUserId = modifiedUserId;
                item.InvoiceCompanyContactId = contactId;
                item.InvoiceContactFirstName = firstName;
                item.InvoiceContactLastName = lastName;
            }
            return result;
        }

        public bool UpdateFilledByUser(IPlacement item, int placementId, int filledByUserId, int modifiedUserId, string userFirstName, string userLastName, bool isAudited = false, string auditComment = null)
        {
            // The DAO is called with the separate placementId argument, while the in-memory
            // changes go to item.
            var result = _dao.UpdateFilledByUser(placementId, filledByUserId, modifiedUserId, isAudited, auditComment);
            if (result)
            {
                item.ModifiedDateTime = DateTime.Now;
                item.ModifiedUserId = modifiedUserId;
                item.FilledByUserId = filledByUserId;
                item.FilledByUserFirstName = userFirstName;
                item.FilledByUserLastName = userLastName;
            }
            return result;
        }

        public bool UpdateCurrency(int placementId, int modifiedUserId, int? paymentCurrencyId, int? chargeCurrencyId)
        {
            // Works by id only, so no in-memory placement is changed.
            return _dao.UpdateCurrency(placementId, modifiedUserId, paymentCurrencyId, chargeCurrencyId);
        }

        public bool UpdateStatusAndEndDate(IPlacement placement, PlacementStatus status, DateTime? endDate, bool isEndDateUpdated, Int32 modifiedUserId, bool isEstimatedValueUpdated)
        {
            // Status goes to the DAO as an int, with isEndDateUpdated passed along.
            if (!_dao.UpdateStatusAndEndDate(placement.Id, (int)status, endDate, isEndDateUpdated, modifiedUserId, isEstimatedValueUpdated))
                return false;

            placement.Status = status;

            // The end date is copied onto the object only when the flag is set. With the flag
            // false, the endDate argument leaves the in-memory value as it was.
            if (isEndDateUpdated)
                placement.EndDate = endDate;

            return true;
        }

        public bool UpdateWorkCapacity(IPlacement placement, WorkCapacity workCapacity)
        {
            // Takes no user id, and on success changes only the capacity field, without a modified
            // stamp.
            if (!_dao.UpdateWorkCapacity(placement.Id, (byte)workCapacity))
            {
                return false;
            }
            placement.WorkCapacity = workCapacity;
            
            return true;
        }

        public bool UpdateWorkArrangement(IPlacement placement, int userId, WorkLocationArrangement? workArrangement)
        {
            // A null arrangement is allowed and is passed as a null byte.
            if (!_dao.UpdateWorkArrangement(placement.Id, userId, (byte?)workArrangement))
            {
                return false;
            }
            placement.WorkLocationArrangement = workArrangement;

            return true;
        }

        public IEstimatedValueData GetEstimatedValue(int placementId, int? currencyId, bool recalculate)
        {
            // recalculate is forwarded unchanged, and the result comes straight from the DAO.
            return _dao.GetEstimatedValue(placementId, currencyId, recalculate);
        }

        public bool UpdateRecordStatus(int id, RecordStatus status, int modifiedUserId, string auditComment)
        {
            // The status enum goes to the DAO as a byte, and the audit comment is passed through.
            return _dao.UpdateRecordStatus(id, (byte)status, modifiedUserId, auditComment);
        }

        #region Role Description (Rich Text) Methods

        ///<summary>
        /// Update the role description html and text
        ///</summary>
        public bool UpdateRoleDescription(int id, int modifiedUserId, string description, string descriptionHtml)
        {
            // Works by id and updates both the plain and HTML text in one call; no in-memory
            // object is changed.
            return _dao.UpdateRoleDescription(id, modifiedUserId, description, descriptionHtml);
        }

        #endregion

        #region Feedback (Rich Text)

        /// <summary>
        /// Retreives the Feedback data for a record
        /// </summary>
        /// <param name="tableId">the table of the record to be retrieved</param>
        /// <param name="recordId">the id of the record to be retrieved</param>
        /// <param name="whereFeedbackExists">set to true to select only placements where they have had a feedback submitted</param>
        /// <param name="isFeedbackContact">set to true to select only placements where they have had a feedback submitted by a company contact</param>
        public IEnumerable<IFeedback> SelectFeedback(DramevioTableId tableId, int recordId, bool whereFeedbackExists = true, bool isFeedbackContact = true)
        {
            // With the defaults, only placements that have feedback from a company contact are
            // returned.
            return FeedbackAdaptor.ToFeedbackList(_dao.SelectFeedback((int)tableId, recordId, whereFeedbackExists, isFeedbackContact));
        }

        /// <summary>
        /// Adds a new feedback to an exsiting placement
        /// </summary>
        public bool UpdateFeedback(IFeedback feedback, int modifiedUserId)
        {
            // The feedback is turned into its DTO form before the DAO call.
            return _dao.UpdateFeedback(FeedbackAdaptor.ToFeedbackDto(feedback), modifiedUserId);
        }

        #endregion

        public bool UpdateCompanyDepartment(IPlacement placement, int modifiedUserId, int? departmentId, string departmentName)
        {
            // The department name is sent to the DAO as well as the id, and both are set on the
            // object on success.
            if (!_dao.UpdateCompanyDepartment(placement.Id, modifiedUserId, departmentId, departmentName))
            {
                return false;
            }
            placement.CompanyDepartmentId = departmentId;
            placement.CompanyDepartmentName = departmentName;
            placement.ModifiedUserId = modifiedUserId;
            placement.ModifiedDateTime = DateTime.Now;

            return true;
        }

        public bool UpdatePlacementReason(IPlacement placement, int? reasonListItemId, string reasonName, int modifiedUserId)
        {
            // Only the reason id reaches the DAO; the name is applied in memory.
            if (!_dao.UpdatePlacementReason(placement.Id, reasonListItemId, modifiedUserId))
            {
                return false;
            }
            placement.JobReasonListItemId = reasonListItemId;
            placement.JobReasonName = reasonName;
            placement.ModifiedUserId = modifiedUserId;
            placement.ModifiedDateTime = DateTime.Now;

            return true;
        }

        /// <summary>
        /// Super insert xml implementation
        /// </summary>
        /// <returns>new id(s)</returns>
        public List<int> SuperInsert(IPlacement placement,
                                     IList<int> personIdList,
                                     bool removeSource,
                                     bool isEnabledForTimesheets,
                                     int? accountingEntityId,
                                     IEnumerable<int> recordGroupIdList,
                                     ContractPeriodContractOption contractOption,
                                     IEnumerable<IKeywordRecordLink> keywordRecordLinkXmlData,
                                     IEnumerable<IUserFieldValue> customFieldXmlData,
                                     IEnumerable<IAddressLink> addressLinkXmlData,
                                     IEnumerable<IRecordOwner> recordOwnerXmlData,
                                     IEnumerable<ISingleInsertDocumentObject> documentXmlData,
                                     IEnumerable<IBookingRate> bookingRateXmlData,
                                     IEnumerable<IWorkShift> workShiftXmlData,
                                     IEnumerable<ISplitFee> splitFeeXmlData,
                                     IEnumerable<IRebateStage> rebateStageXmlData,
                                     int? autoGenerateComplianceJobId)
        {
            // A job id of 0 is stored as null, so the insert carries no job link.
            if (placement.JobId == 0)
            {
                placement.JobId = null;
            }

            // With no list given, the placement's own PersonId becomes the only person in the
            // list.
            if (personIdList == null)
            {
                personIdList = new List<int> { placement.PersonId };
            }

            // A missing created user falls back to the static user and a missing company to 0. The
            // record status is fixed as Active and auto-expire as Manual. Each source field is
            // null when RecordSource is null, and every child collection becomes an XML parameter.
            var result = RunToListAdaptor(() => _dao.SuperInsert(
                placement.CreatedUserId ?? StaticUserProxy.UserProxy.User.Id, placement.CreatedDateTime, placement.ModifiedUserId,
                placement.ModifiedDateTime, (int)placement.RecordType, placement.CompanyId ?? 0, placement.CompanyContactId,
                personIdList.ConvertIntListToCommaString(), placement.JobId, placement.FilledByUserId, placement.JobTitle,
                placement.WorkingForCompanyContactId, placement.InvoiceCompanyContactId, placement.PurchaseOrderNumber,
                placement.NoticePeriod, (byte)placement.NoticeInterval, placement.DepartmentUserGroupId, placement.DivisionUserGroupId,
                placement.StartDate, placement.EndDate, placement.LocationName, placement.ExpectedDuration, placement.ReasonForLeaving,
                placement.PayrollReferenceId, placement.InvoicedDate, placement.AgencyCompanyId, placement.CostCentreId, 
                (byte?)placement.EmploymentType, placement.WantsToLeave, placement.OnlineTimesheetStartDate, (byte)placement.OnlineTimesheetAuthorisation, 
                placement.IsIncludeCv, placement.IsTimesheetsRequired, placement.HasExpenses, (byte?)placement.WorkType, (byte?)placement.CheckInOption, 
                placement.PoNumberChecked, placement.CompanyName, placement.CompanyContactFirstName, placement.CompanyContactLastName,
                placement.CompanyContactJobTitle, placement.JobDescription, placement.JobDescriptionHtml, placement.ParentPlacementId,
                placement.CompanyDepartmentId, placement.CompanyDepartmentName, (byte)placement.WorkCapacity, placement.IndustryListItemId, 
                placement.BusinessTypeListItemId, placement.PaymentCurrencyId, placement.ChargeCurrencyId, placement.JobReasonListItemId,
                placement.CareerLevelListItemId, placement.LocationId, placement.CountryId, (byte)placement.BusinessSector,
                placement.IsFixedTermContract, placement.UnlinkedAddress, placement.UnlinkedPayment, (byte?)placement.UnlinkedPaymentInterval,
                placement.JobFunctionListItemId, (byte)placement.DefaultChargeInterval, placement.EmploymentTypeListItemId, (int?)placement.EmploymentTypeTableId,
                placement.EmploymentTypeRecordId, (Byte)RecordStatus.Active, (Byte)ContractPeriodAutoExpireOption.Manual,
                recordGroupIdList.ConvertIntListToCommaString(), placement.RecordSource != null ? placement.RecordSource.Id : null, (byte)contractOption,
                placement.RecordSource != null ? (Int32?)placement.RecordSource.SourceTableId : null, placement.RecordSource != null ? placement.RecordSource.SourceRecordId : null,
                placement.RecordSource != null ? placement.RecordSource.MediaChannelListItemId : null, placement.RecordSource != null ? placement.RecordSource.LinkedOnDate : null,
                removeSource, isEnabledForTimesheets, accountingEntityId, (byte?)placement.WorkLocationArrangement,
                keywordRecordLinkXmlData.ToXmlSqlParameter(), customFieldXmlData.ToXmlSqlParameter(), addressLinkXmlData.ToXmlSqlParameter(),
                recordOwnerXmlData.ToXmlSqlParameter(), documentXmlData.ToXmlSqlParameter(), bookingRateXmlData.ToXmlSqlParameter(),
                workShiftXmlData.ToXmlSqlParameter(), splitFeeXmlData.ToXmlSqlParameter(), rebateStageXmlData.ToXmlSqlParameter(),
                autoGenerateComplianceJobId, placement.Profile, placement.ProfileHtml));
            // Collects the id of each row the DAO returned, in the order returned.
            var ids = new List<int>();
            foreach (var insertedPlacement in result)
            {
                ids.Add(insertedPlacement.Id);
            }

            return ids;
        }

        public bool UpdateDefaultChargeInterval(int placementId, int modifiedUserId, ChargePaymentInterval chargeInterval)
        {
            // The charge interval enum goes to the DAO as an int.
            return _dao.UpdateDefaultChargeInterval(placementId, modifiedUserId, (int)chargeInterval);
        }

        public IPlacement SelectRecordCard(int id)
        {
            // Returns a single record wrapped through RunToAdaptor.
            return RunToAdaptor(() => _dao.SelectRecordCard(id));
        }

        #region Profile Methods

        public bool UpdateProfile(IPlacement placement, string profileHtml, string profile, int? modifiedUserId, bool isAudited = false, string comment = null)
        {
            // A null user id falls back to the static user, so the DAO always receives one.
            if (modifiedUserId == null)
            {
                modifiedUserId = StaticUserProxy.UserProxy.User.Id;
            }

            var result = _dao.UpdateProfile(placement.Id, profileHtml, profile, modifiedUserId, isAudited, comment);
            // The object's profile fields change only when the DAO write succeeds.
            if (result)
            {
                placement.ProfileHtml = profileHtml;
                placement.Profile = profile;
            }

            return result;
        }
        #endregion

        #endregion

        protected override IBaseDataValidator<IPlacement> GetDataValidator()
        {
            // The validator is built with this manager on each call.
            return new PlacementValidator(this);
        }

        #region private methods

        /// <summary>
        /// Maps each XML section of the DAO result; the job, company and business terms sections
        /// use MapXmlFirstData and the rest become lists.
        /// </summary>
        private IPlacementData ConvertPlacementData(IPlacementDataSelectDto data, int jobId)
        {
            var placement = new PlacementData
            {
                JobId = jobId,
                Job = data.JobData.MapXmlFirstData<IJob>(),
                RecordSourceId = data.RecordSourceId,
                Company = data.CompanyData.MapXmlFirstData<Interfaces.Companies.BusinessObjects.ICompany>(),
                Contacts = data.ContactData.MapXmlData<Interfaces.Companies.BusinessObjects.ICompanyContact>(),
                Addresses = data.AddressData.MapXmlData<IAddressLink>(),
                People = data.PersonData.MapXmlData<IJobPerson>(),
                CompanyDepartments = data.CompanyDepartmentData.MapXmlData<Interfaces.Companies.BusinessObjects.ICompanyDepartment>(),
                Placements = data.PlacementData.MapXmlData<IPlacement>(),
                AgencyCompanies = data.AgencyCompanyData.MapXmlData<IJobAgencyCompanyLink>(),
                BookingRates = data.BookingRateData.MapXmlData<IBookingRate>(),
                WorkShifts = data.WorkShiftData.MapXmlData<IWorkShift>(),
                JobOffers = data.JobOfferData.MapXmlData<IJobOffer>(),
                PersonSubmissions = data.PersonSubmissionData.MapXmlData<IPersonSubmission>(),
                RebateStages = data.RebateStageData.MapXmlData<IRebateStage>(),
                PlacementFees = data.PlacementFeeData.MapXmlData<IPlacementFee>(),
                BusinessTerms = data.BusinessTermsData.MapXmlFirstData<IBusinessTerms>(),
                TradeDetails = data.TradeDetailsData.MapXmlData<IPersonTradeDetail>(),
                JobDescription = data.JobDescription,
                JobDescriptionHtml = data.JobDescriptionHtml,
            };

            //for data validation function in API, need to add CurrencyTerms back to the company object
            //although they're originally from BusinessTerms object.
            if (placement.BusinessTerms != null)
            {
                // Company is used here without a null check, so whenever terms are present the
                // company section must map to an object.
                placement.Company.TermsStatus = placement.BusinessTerms.StatusListItemSystemType;
                placement.Company.TermsStatusName = placement.BusinessTerms.StatusListItemName;
                placement.Company.TermsAgreedDateTime = placement.BusinessTerms.AgreedDateTime;
                placement.Company.TermsProposedDateTime = placement.BusinessTerms.ProposedDate;
                // The company receives the same fee collection object that the placement data
                // holds.
                placement.Company.PlacementFees = placement.PlacementFees;
                placement.Company.TermsCurrencyId = placement.BusinessTerms.CurrencyId;
                placement.Company.TermsNotes = placement.BusinessTerms.Notes;

                // The terms object gets the fee and rebate collections already mapped above.
                placement.BusinessTerms.PlacementFees = placement.PlacementFees;
                placement.BusinessTerms.RebateStages = placement.RebateStages;
            }

            return placement;
        }

        #endregion

        #region FirstCommit/Update/Delete events

        protected override bool AfterInsert(IPlacementDto dto, IPlacement item)
        {
            // The service is resolved on each call. The null-conditional call below skips the
            // event if Resolve yields null.
            var taskEventService = IoC.Resolve<ITaskEventService>();
            // Raises the first-commit trigger for the id from the last commit, then lets the base
            // hook run.
            taskEventService?.CreateTaskEventFromTrigger(DramevioTableId.Placement,
                LastCommittedId, TaskTriggerAreaAction.FirstCommit, item.WorkType, item.CompanyId);
            return base.AfterInsert(dto, item);
        }

        protected override bool AfterUpdate(IPlacementDto dto, IPlacement item)
        {
            // A LastCommittedId below 1 is replaced by the item's own id when an item is given.
            var myLastCommittedId = this.LastCommittedId;
            if (item != null && myLastCommittedId < 1)
            {
                myLastCommittedId = item.Id;
            }

            var taskEventService = IoC.Resolve<ITaskEventService>();
            // Raises the update trigger with the chosen id and the item's work type and company.
            taskEventService?.CreateTaskEventFromTrigger(DramevioTableId.Placement,
                myLastCommittedId, TaskTriggerAreaAction.Update, item.WorkType, item.CompanyId);
            return base.AfterUpdate(dto, item);
        }

        protected override bool AfterDelete(IPlacement item)
        {
            var taskEventService = IoC.Resolve<ITaskEventService>();
            // Raises the delete trigger using LastCommittedId.
            taskEventService?.CreateTaskEventFromTrigger(DramevioTableId.Placement,
                LastCommittedId, TaskTriggerAreaAction.Delete, item.WorkType, item.CompanyId);
            return base.AfterDelete(item);
        }

        protected override bool AfterMarkForArchive(IPlacement item)
        {
            var taskEventService = IoC.Resolve<ITaskEventService>();
            // Archiving raises the same Update trigger action as an ordinary update.
            taskEventService?.CreateTaskEventFromTrigger(DramevioTableId.Placement,
                LastCommittedId, TaskTriggerAreaAction.Update, item.WorkType, item.CompanyId);
            return base.AfterMarkForArchive(item);
        }

        #endregion
    }
}
