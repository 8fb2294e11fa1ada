using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// IPlacement data access object: Performs generic database operations for the IPlacementDto data transfer object.
    /// </summary>
    public class PlacementDao : BaseDataAccessObject<IPlacementDto, PlacementDto>, IPlacementDao
    {
        /// <summary>
        /// Gets or sets a value indicating whether gets or sets whether estimated value been updated or not
        /// </summary>
        public bool IsEstimatedValueUpdated { get; set; } = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="PlacementDao" /> class.
        /// </summary>
        /// <param name="dataProxy">The data proxy.</param>
        /// <param name="userId">Who performed this entity's database operation.</param>
        public PlacementDao(IDataProxy dataProxy, int? userId = null)
            : base(dataProxy, userId)
        {
        }

        /// <summary>Updates the record via a stored procedure.</summary>
        /// <remarks>This method is wrapped in <see cref="P:System.Transactions.TransactionScope" />.</remarks>
        /// <param name="placementId">The placement ID.</param>
        /// <param name="modifiedUserId">The user who initiated this request.</param>
        /// <param name="onlineTimesheetStartDate">The online timesheet start date.</param>
        /// <param name="employmentType">The employment type.</param>
        /// <param name="isTimesheetsRequired">timesheet required option.</param>
        /// <param name="hasExpenses">has expenses option.</param>
        /// <returns>Returns a bool indicating whether the record was successfully updated.</returns>
        public bool AccountingUpdate(int placementId, int modifiedUserId, DateTime? onlineTimesheetStartDate, byte employmentType, bool isTimesheetsRequired, bool hasExpenses)
        {
            // Each DataParameter name must match the stored procedure's parameter name exactly,
            // because a rename on either side breaks the binding.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", placementId, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("OnlineTimesheetStartDate", onlineTimesheetStartDate, ParameterDirection.Input),
                new DataParameter("EmploymentType", employmentType, ParameterDirection.Input),
                new DataParameter("IsTimesheetsRequired", isTimesheetsRequired, ParameterDirection.Input),
                new DataParameter("HasExpenses", hasExpenses, ParameterDirection.Input)
            };

            // ExecuteNonQuery reports success as a bool. A placement id that matches no row can
            // therefore come back as false rather than as an exception.
            return this.ExecuteNonQuery("ip_PlacementAccountingUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the record working for contact.
        /// </summary>
        /// <param name="placementId">The placement ID.</param>
        /// <param name="modifiedUserId">The user who initiated this request.</param>
        /// <param name="contactId">The working for contact ID.</param>
        /// <returns>Returns a bool indicating whether the record was successfully updated.</returns>
        public bool UpdateWorkingForContact(int placementId, int modifiedUserId, int? contactId)
        {
            #region sp parameters

            IList<IDataParameter> parameters = new List<IDataParameter>();
            {
                parameters.Add(new DataParameter("Id", placementId, ParameterDirection.Input));
                parameters.Add(new DataParameter("WorkingForCompanyContactId", contactId, ParameterDirection.Input));
                parameters.Add(new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input));
            }

            #endregion sp parameters

            // A null contactId is passed to the procedure as a database null.
            return this.ExecuteNonQuery("ip_PlacementWorkingForContactUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the main contact.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="contactId">The contact id.</param>
        /// <returns>True if was updated else returns false.</returns>
        public bool UpdateMainContact(int placementId, int modifiedUserId, int? contactId)
        {
            #region sp parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", placementId, ParameterDirection.Input),
                new DataParameter("ContactId", contactId, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input)
            };
            #endregion sp parameters

            return this.ExecuteNonQuery("ip_PlacementMainContactUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects the controller data.
        /// </summary>
        /// <param name="userIdList">The user id list.</param>
        /// <param name="teamIdList">The team id list.</param>
        /// <param name="includeRecordOwner">if set to <c>true</c> [include record owner].</param>
        /// <param name="includeTemp">if set to <c>true</c> [include temporary].</param>
        /// <param name="includeContract">if set to <c>true</c> [include contract].</param>
        /// <param name="fromDate">From date.</param>
        /// <param name="toDate">To date.</param>
        /// <returns>A IPlacementControllerDataSelectDto.</returns>
        public IPlacementControllerDataSelectDto SelectControllerData(string userIdList, string teamIdList, bool includeRecordOwner, bool includeTemp, bool includeContract, DateTime? fromDate, DateTime? toDate)
        {
            #region sp parameters

            IList<IDataParameter> parameters = new List<IDataParameter>();
            {
                parameters.Add(new DataParameter("UserIdList", userIdList, ParameterDirection.Input));
                parameters.Add(new DataParameter("TeamIdList", teamIdList, ParameterDirection.Input));
                parameters.Add(new DataParameter("IncludeRecordOwner", includeRecordOwner, ParameterDirection.Input));
                parameters.Add(new DataParameter("IncludeTemp", includeTemp, ParameterDirection.Input));
                parameters.Add(new DataParameter("IncludeContract", includeContract, ParameterDirection.Input));
                parameters.Add(new DataParameter("FromDate", fromDate, ParameterDirection.Input));
                parameters.Add(new DataParameter("ToDate", toDate, ParameterDirection.Input));
            }

            #endregion sp parameters

            // Only the first row of the procedure's result is returned. UserIdList and TeamIdList
            // are delimited id strings that the procedure parses.
            return this.ExecuteFirst<IPlacementControllerDataSelectDto, PlacementControllerDataSelectDto>("ip_PlacementControllerDataSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Method used for updating the recruiters
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="modifiedUserId">Modified User Id</param>
        /// <param name="contactId">Contact Id</param>
        /// <returns>True if Updated else returns false</returns>
        public bool UpdateInvoiceContact(int id, int modifiedUserId, int? contactId)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("Id", id, ParameterDirection.Input),
                                                       new DataParameter("ContactId", contactId, ParameterDirection.Input),
                                                       new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input)
                                                   };
            #endregion

            return this.ExecuteNonQuery("ip_PlacementInvoiceContactUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the filled by user.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <param name="filledByUserId">The filled by user id.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns>
        /// True if was updated else returns false
        /// </returns>
        public bool UpdateFilledByUser(int placementId, int filledByUserId, int modifiedUserId, bool isAudited = false, string auditComment = null)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("PlacementId", placementId, ParameterDirection.Input),
                new DataParameter("FilledByUserId", filledByUserId, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("IsAudited", isAudited, ParameterDirection.Input),
                new DataParameter("AuditComment", auditComment, ParameterDirection.Input)
            };
            #endregion

            return this.ExecuteNonQuery("ip_PlacementFilledByUserUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the currency.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="paymentCurrencyId">The payment currency id.</param>
        /// <param name="chargeCurrencyId">The charge currency id.</param>
        /// <returns>True if was updated else returns false</returns>
        public bool UpdateCurrency(int placementId, int modifiedUserId, int? paymentCurrencyId, int? chargeCurrencyId)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("PlacementId", placementId, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("PaymentCurrencyId", paymentCurrencyId, ParameterDirection.Input),
                new DataParameter("ChargeCurrencyId", chargeCurrencyId, ParameterDirection.Input)
            };
            #endregion

            return this.ExecuteNonQuery("ip_PlacementCurrencyUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects the first applicable placements for the criteria.
        /// </summary>
        /// <param name="id">The placement id.</param>
        /// <param name="currencyId">The currency id.</param>
        /// <param name="isApi">if set to <c>true</c> [is API].</param>
        /// <returns>A placement dto.</returns>
        public IPlacementSelectDto SelectFirst(int id, int? currencyId, bool isApi = false)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input),
                new DataParameter("CurrencyId", currencyId, ParameterDirection.Input)
            };

            if (!isApi)
            {
                // The UserId parameter is added only when isApi is false, so API calls never read
                // the static user proxy and the procedure runs without a user. Callers with no
                // logged-in user must pass isApi as true.
                parameters.Add(new DataParameter("UserId", Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input));
            }
            #endregion

            // ExecuteFirst keeps only the first row the procedure returns, and yields null when no
            // row matches the id.
            return this.ExecuteFirst<IPlacementSelectDto, PlacementSelectDto>("ip_PlacementSingleRecordSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects for job and person.
        /// </summary>
        /// <param name="jobId">The job id.</param>
        /// <param name="personId">The person id.</param>
        /// <returns>A placement dto.</returns>
        public IPlacementSelectDto SelectForJobAndPerson(int jobId, int personId)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("JobId", jobId, ParameterDirection.Input),
                new DataParameter("PersonId", personId, ParameterDirection.Input),
                new DataParameter("UserId", Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };
            #endregion

            // This uses the same procedure as the general Select, but sends only JobId, PersonId
            // and UserId. The procedure's defaults apply to every filter not sent, and only the
            // first row is kept.
            return this.ExecuteFirst<IPlacementSelectDto, PlacementSelectDto>("ip_PlacementSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects the statistics.
        /// </summary>
        /// <param name="placementId">The placement team id.</param>
        /// <param name="currencyId">The currency id.</param>
        /// <returns>A Placement statistics object.</returns>
        public IPlacementRecordStatistics SelectStatistics(int placementId, int currencyId)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("PlacementId", placementId, ParameterDirection.Input),
                                                       new DataParameter("CurrencyId", currencyId, ParameterDirection.Input)
                                                   };
            #endregion

            // The statistics are computed in the given currency, which is required here, unlike
            // SelectFirst.
            return this.ExecuteFirst<IPlacementRecordStatistics, BusinessObjects.PlacementRecordStatistics>("ip_PlacementRecordStatisticsSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects advanced find.
        /// </summary>
        /// <param name="searchText">The search text.</param>
        /// <param name="activeState">if set to <c>true</c> [active state].</param>
        /// <param name="workTypes">The work type id's.</param>
        /// <param name="associatedUserId">The associated user id.</param>
        /// <param name="includeOwnerUser">if set to <c>true</c> [include owner user].</param>
        /// <param name="includeCreatedUser">if set to <c>true</c> [include created user].</param>
        /// <param name="includeFilledByUser">if set to <c>true</c> [include filled by user].</param>
        /// <returns>A IPlacementSelectDto collection.</returns>
        public ICollection<IPlacementSelectDto> SelectAdvancedFind(string searchText, bool? activeState, string workTypes, int? associatedUserId, bool includeOwnerUser, bool includeCreatedUser, bool includeFilledByUser)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("SearchText", searchText, ParameterDirection.Input),
                                                       new DataParameter("ActiveState", activeState, ParameterDirection.Input),
                                                       new DataParameter("WorkTypes", workTypes, ParameterDirection.Input),
                                                       new DataParameter("AssociatedUserId", associatedUserId, ParameterDirection.Input),
                                                       new DataParameter("IncludeAssociatedOwnerUser", includeOwnerUser, ParameterDirection.Input),
                                                       new DataParameter("IncludeAssociatedCreatedUser", includeCreatedUser, ParameterDirection.Input),
                                                       new DataParameter(
                                                           "IncludeAssociatedFilledUser",
                                                           includeFilledByUser,
                                                           ParameterDirection.Input),
                                                       new DataParameter("UserId", Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
                                                   };
            #endregion

            return this.Execute<IPlacementSelectDto, PlacementSelectDto>("ip_PlacementAdvancedFindSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects for persons trade assignments.
        /// </summary>
        /// <remarks>This method is different as it will not return placements that have a job status
        /// of closed/filled/withdrawn</remarks>
        /// <param name="personId">The person id.</param>
        /// <param name="tradeDetailId">The trade detail id.</param>
        /// <returns>A PlacementSelectDto collection.</returns>
        public ICollection<IPlacementSelectDto> SelectForPersonsTradeAssignments(int? personId, int? tradeDetailId)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("PersonId", personId, ParameterDirection.Input),
                                                       new DataParameter("TradeDetailId", tradeDetailId, ParameterDirection.Input)
                                                   };
            #endregion

            return this.Execute<IPlacementSelectDto, PlacementSelectDto>("ip_PersonTradeDetailAssignedPlacementSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects the data using job.
        /// </summary>
        /// <param name="jobId">The job id.</param>
        /// <param name="personId">The person id.</param>
        /// <returns>A IPlacementDataSelectDto.</returns>
        public IPlacementDataSelectDto SelectDataUsingJob(int jobId, int? personId)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("JobId", jobId, ParameterDirection.Input),
                                                       new DataParameter("PersonId", personId, ParameterDirection.Input),
                                                       new DataParameter("UserId", Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
                                                   };
            #endregion

            // This shares ip_PlacementDataSelect with SelectDataUsingContact. Here JobId is sent
            // and ContactId is not, and that difference is what tells the two lookups apart.
            return this.ExecuteFirst<IPlacementDataSelectDto, PlacementDataSelectDto>("ip_PlacementDataSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects the data using contact.
        /// </summary>
        /// <param name="contactId">The contact id.</param>
        /// <param name="personId">The person id.</param>
        /// <returns>A IPlacementDataSelectDto.</returns>
        public IPlacementDataSelectDto SelectDataUsingContact(int contactId, int personId)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("ContactId", contactId, ParameterDirection.Input),
                                                       new DataParameter("PersonId", personId, ParameterDirection.Input),
                                                       new DataParameter("UserId", Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
                                                   };
            #endregion

            // The same procedure as SelectDataUsingJob, keyed by ContactId instead of JobId.
            // PersonId is required here, while the job variant allows it to be null.
            return this.ExecuteFirst<IPlacementDataSelectDto, PlacementDataSelectDto>("ip_PlacementDataSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects the person data for placement.
        /// </summary>
        /// <param name="personId">The person id.</param>
        /// <returns>Person data.</returns>
        public IPlacementPersonDataSelectDto SelectPersonDataForPlacement(int personId)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("PersonId", personId, ParameterDirection.Input)
            };
            #endregion

            return this.ExecuteFirst<IPlacementPersonDataSelectDto, PlacementPersonDataSelectDto>("ip_PlacementPersonDataSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects the placement external company data.
        /// </summary>
        /// <param name="companyId">The company id.</param>
        /// <param name="personId">The person id.</param>
        /// <returns>
        /// External company data
        /// </returns>
        public IPlacementExternalCompanyDataSelectDto SelectPlacementExternalCompanyData(int companyId, int? personId)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("CompanyId", companyId, ParameterDirection.Input),
                                                       new DataParameter("PersonId", personId, ParameterDirection.Input),
                                                       new DataParameter("UserId", Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
                                                   };
            #endregion

            return this.ExecuteFirst<IPlacementExternalCompanyDataSelectDto, PlacementExternalCompanyDataSelectDto>("ip_PlacementExternalCompanyDataSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects the data for the matching PlacementDto based on passed parameters if a required.
        /// </summary>
        /// <remarks>The PlacementDto data has a 3-way relationship. You may supply one of the three main parameters;
        /// jobId, companyId, or personId.</remarks>
        /// <param name="recordType">Placement recordType to filter by.</param>
        /// <param name="companyId">The companyId to match the PlacementDto with, or NULL.</param>
        /// <param name="jobId">The jobId to match the PlacementDto with, or NULL.</param>
        /// <param name="companyContactId">The companyContactId to match the PlacementDto with, or NULL.</param>
        /// <param name="personId">The personId to match the PlacementDto with, or NULL.</param>
        /// <param name="includeLinkedContact">if set to <c>true</c> [include linked contact].</param>
        /// <param name="openOnly">True to only select an open job, otherwise false.</param>
        /// <param name="filledByUserId">The user the Placement will be selected from - defaulted to the logged in user.</param>
        /// <param name="ownerUserId">The owner user id.</param>
        /// <param name="needAmending">Flag asking if this is a amending request.</param>
        /// <param name="currencyId">The currency id.</param>
        /// <param name="auditSinceDateTime">The audit since date time.</param>
        /// <returns>Returns a PlacementDto object populated with the matching record data. In the case of an Execute method this
        ///  will be a PlacementDto collection containing all of the matching records, while in the case of the ExecuteFirst method
        ///  it will be just the first matching result or NULL. Records are returned by privilege, i.e. if User owns the record
        ///  it is returned, else object teams and user links are validated.</returns>
        public ICollection<IPlacementSelectDto> Select(byte? recordType, int? companyId, int? jobId, int? companyContactId, int? personId, bool includeLinkedContact, bool openOnly, int? filledByUserId, int? ownerUserId, bool needAmending, int? currencyId = null, DateTime? auditSinceDateTime = null)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("RecordType", recordType, ParameterDirection.Input),
                                                       new DataParameter("CompanyId", companyId, ParameterDirection.Input),
                                                       new DataParameter("JobId", jobId, ParameterDirection.Input),
                                                       new DataParameter("CompanyContactId", companyContactId, ParameterDirection.Input),
                                                       new DataParameter("PersonId", personId, ParameterDirection.Input),
                                                       new DataParameter("IncludeLinkedContact", includeLinkedContact, ParameterDirection.Input),
                                                       new DataParameter("OpenOnly", openOnly, ParameterDirection.Input),
                                                       new DataParameter("FilledByUserId", filledByUserId, ParameterDirection.Input),
                                                       new DataParameter("OwnerUserId", ownerUserId, ParameterDirection.Input),
                                                       new DataParameter("NeedAmending", needAmending, ParameterDirection.Input),
                                                       new DataParameter("UserId", Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                                                       new DataParameter("AuditSinceDateTime", auditSinceDateTime, ParameterDirection.Input),
                                                       new DataParameter("CurrencyId", currencyId, ParameterDirection.Input)
                                                   };
            #endregion

            // The null filters are passed through as database nulls, and the procedure decides
            // which placements match. UserId decides which records the caller has the privilege to
            // see.
            return this.Execute<IPlacementSelectDto, PlacementSelectDto>("ip_PlacementSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects the basic info for placments with rights for the given records (specific if recordId is not 0).
        /// </summary>
        /// <remarks>This method will only assume table valued parameter to be a comma seperstated ID value. Invalid
        /// ID's within the comma seperated list will cause an error.</remarks>
        /// <param name="idList">The id list.</param>
        /// <param name="tableId">The table id.</param>
        /// <param name="recordId">The record id.</param>
        /// <param name="includeExternal">if set to <c>true</c> [include external].</param>
        /// <returns>Returns a PlacementDto collection.</returns>
        public ICollection<IPlacementSelectDto> SelectBasic(string idList, int tableId, int recordId, bool includeExternal)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("IdList", idList, ParameterDirection.Input),
                                                       new DataParameter("TableId", tableId, ParameterDirection.Input),
                                                       new DataParameter("RecordId", recordId, ParameterDirection.Input),
                                                       new DataParameter("IncludeExternal", includeExternal, ParameterDirection.Input)
                                                   };
            #endregion

            // IdList must be a comma-separated list of valid ids, because an invalid id makes the
            // procedure raise an error. A RecordId of 0 means the selection is not limited to one
            // record.
            return this.Execute<IPlacementSelectDto, PlacementSelectDto>("ip_PlacementBasicSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Gets the basic records light weight.
        /// </summary>
        /// <remarks>Change will need to be made in any procedures implementing this. We have not used the security procs as from
        /// experiance this procedure will be the most pointed at procedure in the majority of DRAMEVIO instances and we need to make it performant.</remarks>
        /// <param name="tableId">The table id.</param>
        /// <param name="recordId">The record id.</param>
        /// <param name="includeExternal">if set to <c>true</c> [include external].</param>
        /// <param name="includeNotStarted">if set to <c>true</c> [include did not start placements].</param>
        /// <returns>A collection of placement dto.</returns>
        public ICollection<IPlacementSelectDto> SelectLightweight(int tableId, int recordId, bool includeExternal = true, bool includeNotStarted = false)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("TableId", tableId, ParameterDirection.Input),
                                                       new DataParameter("RecordId", recordId, ParameterDirection.Input),
                                                       new DataParameter("IncludeExternal", includeExternal, ParameterDirection.Input),
                                                       new DataParameter("IncludeNotStarted", includeNotStarted, ParameterDirection.Input)
                                                   };
            #endregion

            // This procedure skips the usual security procedures for speed. Its results are
            // therefore not filtered by the current user's rights.
            return this.Execute<IPlacementSelectDto, PlacementSelectDto>("ip_PlacementLightweightSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects for record.
        /// </summary>
        /// <param name="tableId">The table id.</param>
        /// <param name="recordId">The record id.</param>
        /// <param name="currencyId">The currency id.</param>
        /// <param name="includeLive">if set to <c>true</c> [include live].</param>
        /// <param name="includeEnded">if set to <c>true</c> [include ended].</param>
        /// <param name="includeDidNotStart">if set to <c>true</c> [include did not start].</param>
        /// <param name="includePermanent">if set to <c>true</c> [include permanent].</param>
        /// <param name="includeContract">if set to <c>true</c> [include contract].</param>
        /// <param name="includeTemporary">if set to <c>true</c> [include temporary].</param>
        /// <param name="filterText">The filter text.</param>
        /// <param name="startRow">The start row.</param>
        /// <param name="endRow">The end row.</param>
        /// <returns>A collection of IPlacementSelectDto.</returns>
        public ICollection<IPlacementSelectDto> SelectForRecord(int tableId, int recordId, int? currencyId, bool includeLive, bool includeEnded, bool includeDidNotStart, bool includePermanent, bool includeContract, bool includeTemporary, string filterText = null, int? startRow = null, int? endRow = null)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("TableId", tableId, ParameterDirection.Input),
                                                       new DataParameter("RecordId", recordId, ParameterDirection.Input),
                                                       new DataParameter("FilterText", filterText, ParameterDirection.Input),
                                                       new DataParameter("StartRow", startRow, ParameterDirection.Input),
                                                       new DataParameter("EndRow", endRow, ParameterDirection.Input),

                                                       new DataParameter("IncludeLive", includeLive, ParameterDirection.Input),
                                                       new DataParameter("IncludeEnded", includeEnded, ParameterDirection.Input),
                                                       new DataParameter("IncludeDidNotStart", includeDidNotStart, ParameterDirection.Input),
                                                       new DataParameter("IncludePermanent", includePermanent, ParameterDirection.Input),
                                                       new DataParameter("IncludeContract", includeContract, ParameterDirection.Input),
                                                       new DataParameter("IncludeTemporary", includeTemporary, ParameterDirection.Input),
                                                       new DataParameter("CurrencyId", currencyId, ParameterDirection.Input),
                                                       new DataParameter("CurrentUserId", Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
                                                   };
            #endregion

            // StartRow and EndRow page the results, and leaving both null returns every match.
            // CurrentUserId applies the user's rights to the rows returned.
            return this.Execute<IPlacementSelectDto, PlacementSelectDto>("ip_PlacementForRecordSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects the placement ids for record.
        /// </summary>
        /// <param name="tableId">The table id.</param>
        /// <param name="recordId">The record id.</param>
        /// <param name="currencyId">The currency id.</param>
        /// <param name="includeLive">if set to <c>true</c> [include live].</param>
        /// <param name="includeEnded">if set to <c>true</c> [include ended].</param>
        /// <param name="includeDidNotStart">if set to <c>true</c> [include did not start].</param>
        /// <param name="includePermanent">if set to <c>true</c> [include permanent].</param>
        /// <param name="includeContract">if set to <c>true</c> [include contract].</param>
        /// <param name="includeTemporary">if set to <c>true</c> [include temporary].</param>
        /// <param name="filterText">The filter text.</param>
        /// <returns>A string of the matching placement ids.</returns>
        public string SelectIdsForRecord(int tableId, int recordId, int? currencyId, bool includeLive, bool includeEnded, bool includeDidNotStart, bool includePermanent, bool includeContract, bool includeTemporary, string filterText = null)
        {
            #region Parameters

            // The filter parameters must match those in SelectForRecord so that the returned ids
            // line up with the rows that method would list.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("TableId", tableId, ParameterDirection.Input),
                new DataParameter("RecordId", recordId, ParameterDirection.Input),
                new DataParameter("FilterText", filterText, ParameterDirection.Input),

                new DataParameter("IncludeLive", includeLive, ParameterDirection.Input),
                new DataParameter("IncludeEnded", includeEnded, ParameterDirection.Input),
                new DataParameter("IncludeDidNotStart", includeDidNotStart, ParameterDirection.Input),
                new DataParameter("IncludePermanent", includePermanent, ParameterDirection.Input),
                new DataParameter("IncludeContract", includeContract, ParameterDirection.Input),
                new DataParameter("IncludeTemporary", includeTemporary, ParameterDirection.Input),
                new DataParameter("CurrencyId", currencyId, ParameterDirection.Input),
                new DataParameter("CurrentUserId", Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),

                new DataParameter("IdsOnly", true, ParameterDirection.Input)
            };
            #endregion

            // This calls the same procedure as SelectForRecord, but IdsOnly set to true makes it
            // return a single string of ids rather than rows. No StartRow or EndRow is sent, so
            // every match is included.
            return this.ExecuteScalar<string>("ip_PlacementForRecordSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the placement status and end date.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <param name="status">The placement status.</param>
        /// <param name="endDate">End Date.</param>
        /// <param name="isEndDateUpdated">if set to <c>true</c> [is end date updated].</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="isEstimatedValueUpdated">if set to <c>true</c> is updated.</param>
        /// <returns>True if was updated else returns false.</returns>
        public bool UpdateStatusAndEndDate(int placementId, int status, DateTime? endDate, bool isEndDateUpdated, int modifiedUserId, bool isEstimatedValueUpdated)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", placementId, ParameterDirection.Input),
                new DataParameter("Status", status, ParameterDirection.Input),
                new DataParameter("EndDate", endDate, ParameterDirection.Input),
                new DataParameter("IsEndDateUpdated", isEndDateUpdated, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("UpdateValue", isEstimatedValueUpdated, ParameterDirection.Input)
            };
            #endregion

            // UpdateValue is taken from the isEstimatedValueUpdated argument, not from the
            // IsEstimatedValueUpdated property; false leaves the estimated value alone.
            return this.ExecuteNonQuery("ip_PlacementCloseUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the work capacity.
        /// </summary>
        /// <param name="id">The placement id.</param>
        /// <param name="workCapacity">The work capacity.</param>
        /// <returns>A bool indicating whether the update succeeded.</returns>
        public bool UpdateWorkCapacity(int id, byte workCapacity)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input),
                new DataParameter("WorkCapacity", workCapacity, ParameterDirection.Input)
            };
            #endregion

            return this.ExecuteNonQuery("ip_PlacementWorkCapacityUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the work arrangement of a placement.
        /// </summary>
        /// <param name="id">The placement id.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="workArrangement">The work arrangement.</param>
        /// <returns>A bool indicating whether the update succeeded.</returns>
        public bool UpdateWorkArrangement(int id, int userId, byte? workArrangement)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", userId, ParameterDirection.Input),
                new DataParameter("WorkLocationArrangement", workArrangement, ParameterDirection.Input)
            };
            #endregion

            return this.ExecuteNonQuery("ip_PlacementWorkLocationArrangementUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the purchase order number of a placement.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <param name="modifiedUserId">The user id.</param>
        /// <param name="purchaseOrderNumber">The purchase order number.</param>
        /// <returns>A bool indicating whether the update succeeded.</returns>
        public bool UpdatePurchaseOrderNumber(int placementId, int modifiedUserId, string purchaseOrderNumber)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", placementId, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("PoNumber", purchaseOrderNumber, ParameterDirection.Input)
            };
            #endregion

            return this.ExecuteNonQuery("ip_PlacementPoNumberUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects the expired placements for the current user which have not been completed.
        /// </summary>
        /// <returns>A collection of placements.</returns>
        public ICollection<IPlacementSelectDto> SelectExpired()
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("ExpiredNotCompleted", 1, ParameterDirection.Input),
                                                       new DataParameter("UserId", Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
                                                   };
            #endregion

            // This also uses ip_PlacementSelect. ExpiredNotCompleted set to 1 switches it to the
            // expired-but-not-completed list for the current user, and all other filters take the
            // procedure's defaults.
            return this.Execute<IPlacementSelectDto, PlacementSelectDto>("ip_PlacementSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects for timesheet.
        /// </summary>
        /// <remarks>
        /// This method is designed to be called repeatedly until an empty collection is returned,
        /// thus returning a smaller set of records to clients for timesheet generation.
        /// </remarks>
        ///
        /// <param name="timesheetStartDate">The timesheet start date.</param>
        /// <param name="timesheetPeriodUnit">The timesheet period unit.</param>
        /// <param name="timesheetPeriodUnitCount">The timesheet period unit count.</param>
        /// <param name="fromDate">The from date.</param>
        /// <param name="toDate">The to date.</param>
        /// <param name="timesheetOption">The timesheet option.</param>
        /// <param name="timesheetStatusIdList">The timesheet status id list.</param>
        /// <param name="filledByUserIdList">The filled by user id list.</param>
        /// <param name="filledByUserGroupIdList">The filled by user group id list.</param>
        /// <param name="jobIdList">The job id list.</param>
        /// <param name="accountingEntityId">The accounting entity id.</param>
        /// <returns>A collection of placements.</returns>
        public ICollection<IPlacementSelectDto> SelectForTimesheetProcessing(DateTime? timesheetStartDate, int timesheetPeriodUnit, int timesheetPeriodUnitCount, DateTime? fromDate, DateTime? toDate, int timesheetOption, string timesheetStatusIdList, string filledByUserIdList, string filledByUserGroupIdList, string jobIdList, int? accountingEntityId)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("TimesheetStartDate", timesheetStartDate, ParameterDirection.Input),
                                                       new DataParameter("TimesheetPeriodUnit", timesheetPeriodUnit, ParameterDirection.Input),
                                                       new DataParameter("TimesheetPeriodUnitCount", timesheetPeriodUnitCount, ParameterDirection.Input),
                                                       new DataParameter("FromDate", fromDate, ParameterDirection.Input),
                                                       new DataParameter("ToDate", toDate, ParameterDirection.Input),
                                                       new DataParameter("TimesheetOption", timesheetOption, ParameterDirection.Input),
                                                       new DataParameter("TimesheetStatusIdList", timesheetStatusIdList, ParameterDirection.Input),
                                                       new DataParameter("FilledByUserIdList", filledByUserIdList, ParameterDirection.Input),
                                                       new DataParameter("FilledByUserGroupIdList", filledByUserGroupIdList, ParameterDirection.Input),
                                                       new DataParameter("JobIdList", jobIdList, ParameterDirection.Input),
                                                       new DataParameter("AccountingEntityId", accountingEntityId, ParameterDirection.Input),
                                                       new DataParameter("UserId", Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
                                                   };
            #endregion

            // Callers invoke this repeatedly until an empty collection comes back. Each call
            // returns a smaller batch, so ending the loop early leaves placements unprocessed.
            return this.Execute<IPlacementSelectDto, PlacementSelectDto>("ip_PlacementForTimesheetProcessingSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects for timesheet.
        /// </summary>
        /// <remarks>
        /// This method is designed to be called repeatedly until an empty collection is returned,
        /// thus returning a smaller set of records to clients for timesheet generation.
        /// </remarks>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="placementId">The placement id.</param>
        /// <returns>A collection of placements.</returns>
        public ICollection<IPlacementSelectDto> SelectForNoTimesheetProcessing(DateTime? startDate, DateTime? endDate, int? placementId)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("StartDate", startDate, ParameterDirection.Input),
                                                       new DataParameter("EndDate", endDate, ParameterDirection.Input),
                                                       new DataParameter("PlacementId", placementId, ParameterDirection.Input)
                                                   };
            #endregion

            // This has the same call-until-empty contract as SelectForTimesheetProcessing. A null
            // placementId leaves the selection to the date range alone.
            return this.Execute<IPlacementSelectDto, PlacementSelectDto>("ip_PlacementForNoTimesheetProcessingSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Loads the job description string.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <returns>The job description.</returns>
        public string LoadJobDescription(int placementId)
        {
           #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("PlacementId", placementId, ParameterDirection.Input)
                                                   };
            #endregion

            return this.ExecuteScalar<string>("ip_PlacementJobDescriptionSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects for placement check in required
        /// </summary>
        /// <param name="date">The date.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="includeTeam">if set to <c>true</c> include team.</param>
        /// <param name="includeFilledByUser">if set to <c>true</c> [include filled by user].</param>
        /// <param name="includeJobOwner">if set to <c>true</c> [include job owner].</param>
        /// <returns>A collection of placements.</returns>
        public ICollection<IPlacementSelectDto> SelectCheckInRequired(DateTime? date, int? userId, bool? includeTeam, bool includeFilledByUser, bool includeJobOwner)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("Date", date, ParameterDirection.Input),
                                                       new DataParameter("UserId", userId, ParameterDirection.Input),
                                                       new DataParameter("IncludeTeam", includeTeam, ParameterDirection.Input),
                                                       new DataParameter("IncludeFilledByUser", includeFilledByUser, ParameterDirection.Input),
                                                       new DataParameter("IncludeJobOwner", includeJobOwner, ParameterDirection.Input)
                                                   };
            #endregion

            return this.Execute<IPlacementSelectDto, PlacementSelectDto>("ip_PlacementCheckInRequiredSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the placement employmentType.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="employmentTypeListItemId">The employment type list item id.</param>
        /// <param name="employmentTypeTableId">The employment type table id.</param>
        /// <param name="employmentTypeRecordId">The employment type record id.</param>
        /// <returns>True if was updated else returns false</returns>
        public bool UpdateEmploymentType(int placementId, int modifiedUserId, int? employmentTypeListItemId, int? employmentTypeTableId, int? employmentTypeRecordId)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("Id", placementId, ParameterDirection.Input),
                                                       new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                                                       new DataParameter("EmploymentTypeListItemId", employmentTypeListItemId, ParameterDirection.Input),
                                                       new DataParameter("EmploymentTypeTableId", employmentTypeTableId, ParameterDirection.Input),
                                                       new DataParameter("EmploymentTypeRecordId", employmentTypeRecordId, ParameterDirection.Input)
                                                   };
            #endregion

            return this.ExecuteNonQuery("ip_PlacementEmploymentTypeUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the placement notice period.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="noticeInterval">The notice interval.</param>
        /// <param name="noticePeriod">The notice period.</param>
        /// <returns>True if was updated else returns false</returns>
        public bool UpdateNoticePeriod(int placementId, int modifiedUserId, int? noticeInterval, int? noticePeriod)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("Id", placementId, ParameterDirection.Input),
                                                       new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                                                       new DataParameter("NoticePeriod", noticePeriod, ParameterDirection.Input),
                                                       new DataParameter("NoticeInterval", noticeInterval, ParameterDirection.Input)
                                                   };
            #endregion

            return this.ExecuteNonQuery("ip_PlacementNoticePeriodUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Sets the contractors placement as invoiced and sets the value (income/profit) if its an estimate.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <returns>Bool indicating if success or not.</returns>
        public bool SetPlacementAsInvoiced(int placementId)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("PlacementId", placementId, ParameterDirection.Input)
                                                   };
            #endregion

            // The procedure marks the placement as invoiced and sets the income or profit value
            // when it is only an estimate.
            return this.ExecuteNonQuery("ip_PlacementSetAsInvoiced", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the invoice address and reference on a placement for a specific placement
        /// </summary>
        /// <param name="id">The placement unique identifier.</param>
        /// <param name="modifiedUserId">The user updating the record.</param>
        /// <param name="invoiceCompanyContactId">The customer's company contact who will receive invoices</param>
        /// <param name="purchaseOrderNumber">The purchase order number.</param>
        /// <param name="departmentUserGroupId">The department user group identifier.</param>
        /// <param name="divisionUserGroupId">The division user group identifier.</param>
        /// <param name="costCentreId">The cost centre identifier.</param>
        /// <param name="reasonForLeaving">The reason for leaving.</param>
        /// <param name="agencyCompanyId">The agency company identifier.</param>
        /// <param name="noticeInterval">The notice interval.</param>
        /// <param name="noticePeriod">The notice period.</param>
        /// <param name="payrollReferenceId">The payroll reference identifier.</param>
        /// <param name="chargeCurrencyId">The charge currency identifier.</param>
        /// <param name="paymentCurrencyId">The payment currency identifier.</param>
        /// <param name="checkInOption">The check in option.</param>
        /// <param name="poNumberChecked">if set to <c>true</c> po number for candidate checked.</param>
        /// <param name="isTimesheetsRequired">if set to <c>true</c> [timesheets required].</param>
        /// <param name="onlineTimesheetAuthorisation">The online timesheet authorisation.</param>
        /// <param name="onlineTimesheetStartDate">The online timesheet start date.</param>
        /// <param name="employmentType">The employment type.</param>
        /// <param name="parentPlacementId">The parent placement identifier.</param>
        /// <returns>True or False depending on whether save was sucessful or not</returns>
        public bool PlacementAdditionalInfoUpdate(int id, int modifiedUserId, int? invoiceCompanyContactId, string purchaseOrderNumber, int? departmentUserGroupId, int? divisionUserGroupId, int? costCentreId, string reasonForLeaving, int? agencyCompanyId, int? noticeInterval, int? noticePeriod, int? payrollReferenceId, int? chargeCurrencyId, int? paymentCurrencyId, byte checkInOption, bool poNumberChecked, bool isTimesheetsRequired, byte? onlineTimesheetAuthorisation, DateTime? onlineTimesheetStartDate, byte? employmentType, int? parentPlacementId)
        {
            #region Params

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("Id", id, ParameterDirection.Input),
                                                       new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                                                       new DataParameter("InvoiceCompanyContactId", invoiceCompanyContactId, ParameterDirection.Input),
                                                       new DataParameter("PurchaseOrderNumber", purchaseOrderNumber, ParameterDirection.Input),
                                                       new DataParameter("DepartmentUserGroupId", departmentUserGroupId, ParameterDirection.Input),
                                                       new DataParameter("DivisionUserGroupId", divisionUserGroupId, ParameterDirection.Input),
                                                       new DataParameter("CostCentreId", costCentreId, ParameterDirection.Input),
                                                       new DataParameter("ReasonForLeaving", reasonForLeaving, ParameterDirection.Input),
                                                       new DataParameter("AgencyCompanyId", agencyCompanyId, ParameterDirection.Input),
                                                       new DataParameter("NoticeInterval", noticeInterval, ParameterDirection.Input),
                                                       new DataParameter("NoticePeriod", noticePeriod, ParameterDirection.Input),
                                                       new DataParameter("PayrollReferenceId", payrollReferenceId, ParameterDirection.Input),
                                                       new DataParameter("ChargeCurrencyId", chargeCurrencyId, ParameterDirection.Input),
                                                       new DataParameter("PaymentCurrencyId", paymentCurrencyId, ParameterDirection.Input),
                                                       new DataParameter("CheckInOption", checkInOption, ParameterDirection.Input),
                                                       new DataParameter("PoNumberChecked", poNumberChecked, ParameterDirection.Input),
                                                       new DataParameter("IsTimesheetsRequired", isTimesheetsRequired, ParameterDirection.Input),
                                                       new DataParameter("OnlineTimesheetAuthorisation", onlineTimesheetAuthorisation, ParameterDirection.Input),
                                                       new DataParameter("OnlineTimesheetStartDate", onlineTimesheetStartDate, ParameterDirection.Input),
                                                       new DataParameter("ParentPlacementId", parentPlacementId, ParameterDirection.Input)
                                                   };
            #endregion

            // employmentType is accepted but not sent; the employment type is set through
            // UpdateEmploymentType instead.
            return this.ExecuteNonQuery("ip_PlacementAdditionalInfoUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the placements status on id.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <param name="statusListItemId">The status list item id.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns>True if success</returns>
        public bool UpdateStatus(int placementId, int? statusListItemId, int modifiedUserId, bool isAudited = false, string auditComment = null)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("Id", placementId, ParameterDirection.Input),
                                                       new DataParameter("StatusListItemId", statusListItemId, ParameterDirection.Input),
                                                       new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                                                       new DataParameter("isAudited", isAudited, ParameterDirection.Input),
                                                       new DataParameter("AuditComment", auditComment, ParameterDirection.Input)
                                                   };
            #endregion

            return this.ExecuteNonQuery("ip_PlacementStatusUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the start date.
        /// </summary>
        /// <param name="placementId">The placement to update.</param>
        /// <param name="startDate">The new start date.</param>
        /// <param name="modifiedUserId">The user triggering the change.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns>True if success</returns>
        public bool UpdateStartDate(int placementId, DateTime? startDate, int modifiedUserId, bool isAudited, string auditComment)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("Id", placementId, ParameterDirection.Input),
                                                       new DataParameter("StartDate", startDate, ParameterDirection.Input),
                                                       new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                                                       new DataParameter("isAudited", isAudited, ParameterDirection.Input),
                                                       new DataParameter("AuditComment", auditComment, ParameterDirection.Input),
                                                       new DataParameter("UpdateValue", IsEstimatedValueUpdated, ParameterDirection.Input)
                                                   };
            #endregion

            // UpdateValue comes from the instance property IsEstimatedValueUpdated, not from an
            // argument. Its value stays on this instance for every later date update until it is
            // changed.
            return this.ExecuteNonQuery("ip_PlacementStartDateUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the end date.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns>
        /// True if success
        /// </returns>
        public bool UpdateEndDate(int placementId, DateTime? endDate, int modifiedUserId, bool isAudited, string auditComment)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("Id", placementId, ParameterDirection.Input),
                                                       new DataParameter("EndDate", endDate, ParameterDirection.Input),
                                                       new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                                                       new DataParameter("isAudited", isAudited, ParameterDirection.Input),
                                                       new DataParameter("AuditComment", auditComment, ParameterDirection.Input),
                                                       new DataParameter("UpdateValue", IsEstimatedValueUpdated, ParameterDirection.Input)
                                                   };
            #endregion

            // As with the start date, the estimated value is recalculated only while
            // IsEstimatedValueUpdated is true on this instance.
            return this.ExecuteNonQuery("ip_PlacementEndDateUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the location id.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <param name="locationId">The location id.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns>True if Success</returns>
        public bool UpdateLocation(int placementId, int locationId, int modifiedUserId, bool isAudited, string auditComment)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("Id", placementId, ParameterDirection.Input),
                                                       new DataParameter("LocationId", locationId, ParameterDirection.Input),
                                                       new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                                                       new DataParameter("isAudited", isAudited, ParameterDirection.Input),
                                                       new DataParameter("AuditComment", auditComment, ParameterDirection.Input)
                                                   };
            #endregion

            return this.ExecuteNonQuery("ip_PlacementLocationUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the country.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <param name="countryId">The country id.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns>True if Success</returns>
        public bool UpdateCountry(int placementId, int countryId, int modifiedUserId, bool isAudited, string auditComment)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("Id", placementId, ParameterDirection.Input),
                                                       new DataParameter("CountryId", countryId, ParameterDirection.Input),
                                                       new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                                                       new DataParameter("isAudited", isAudited, ParameterDirection.Input),
                                                       new DataParameter("AuditComment", auditComment, ParameterDirection.Input)
                                                   };
            #endregion

            return this.ExecuteNonQuery("ip_PlacementCountryUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the career level.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <param name="careerLevelListItemId">The career level list item id.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns>True if Success</returns>
        public bool UpdateCareerLevel(int placementId, int? careerLevelListItemId, int modifiedUserId, bool isAudited, string auditComment)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("Id", placementId, ParameterDirection.Input),
                                                       new DataParameter("CareerLevelListItemId", careerLevelListItemId, ParameterDirection.Input),
                                                       new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                                                       new DataParameter("isAudited", isAudited, ParameterDirection.Input),
                                                       new DataParameter("AuditComment", auditComment, ParameterDirection.Input)
                                                   };
            #endregion

            return this.ExecuteNonQuery("ip_PlacementCareerLevelUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the job function.
        /// </summary>
        /// <param name="placementId">The placement id.</param>
        /// <param name="jobFunctionListItemId">The job function list item id.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns>True if Success</returns>
        public bool UpdateJobFunction(int placementId, int? jobFunctionListItemId, int modifiedUserId, bool isAudited, string auditComment)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("Id", placementId, ParameterDirection.Input),
                                                       new DataParameter("JobFunctionListItemId", jobFunctionListItemId, ParameterDirection.Input),
                                                       new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                                                       new DataParameter("isAudited", isAudited, ParameterDirection.Input),
                                                       new DataParameter("AuditComment", auditComment, ParameterDirection.Input)
                                                   };
            #endregion

            return this.ExecuteNonQuery("ip_PlacementJobFunctionUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>Updates the placement details.</summary>
        /// <param name="placementId">The placement ID.</param>
        /// <param name="modifiedUserId">The user who has initiated updating this entity.</param>
        /// <param name="startDate">The placement start date.</param>
        /// <param name="endDate">The placement end date.</param>
        /// <param name="jobTitle">The job title.</param>
        /// <param name="purchaseOrderNumber">The PO number.</param>
        /// <param name="noticePeriod">The notice period interval count.</param>
        /// <param name="noticeInterval">The notice period interval, e.g. week(s), months(s).</param>
        /// <param name="startTime">The placement start time.</param>
        /// <param name="endTime">The placement end time.</param>
        /// <param name="locationName">The Town/City for the customer's work based address.</param>
        /// <param name="expectedDuration">The expectation duration of employement.</param>
        /// <param name="notificationDate">The expectation anticipation of employement ending.</param>
        /// <param name="reasonForLeaving">Notes to include.</param>
        /// <param name="wantsToLeave">Does the placement wants to leave.</param>
        /// <param name="checkInOption">The check in option.</param>
        /// <param name="poNumberChecked">whether po number checked or not.</param>
        /// <param name="jobDescription">The job description.</param>
        /// <param name="jobDescriptionHtml">The job description html.</param>
        /// <param name="isAvailable">Whether available for work.</param>
        /// <param name="workCapacity">The work capacity.</param>
        /// <returns>Returns a bool indicating whether the record was successfully updated.</returns>
        public bool DetailsUpdate(int placementId, int modifiedUserId, DateTime? startDate, DateTime? endDate, string jobTitle, string purchaseOrderNumber, int noticePeriod, byte noticeInterval, TimeSpan? startTime, TimeSpan? endTime, string locationName, string expectedDuration, DateTime? notificationDate, string reasonForLeaving, bool wantsToLeave, byte checkInOption, bool poNumberChecked, string jobDescription, string jobDescriptionHtml, bool isAvailable, byte workCapacity)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("Id", placementId, ParameterDirection.Input),
                                                       new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                                                       new DataParameter("StartDate", startDate, ParameterDirection.Input),
                                                       new DataParameter("EndDate", endDate, ParameterDirection.Input),
                                                       new DataParameter("JobTitle", jobTitle, ParameterDirection.Input),
                                                       new DataParameter("PurchaseOrderNumber", purchaseOrderNumber, ParameterDirection.Input),
                                                       new DataParameter("NoticePeriod", noticePeriod, ParameterDirection.Input),
                                                       new DataParameter("StartTime", startTime, ParameterDirection.Input),
                                                       new DataParameter("EndTime", endTime, ParameterDirection.Input),
                                                       new DataParameter("LocationName", locationName, ParameterDirection.Input),
                                                       new DataParameter("ExpectedDuration", expectedDuration, ParameterDirection.Input),
                                                       new DataParameter("NotificationDate", notificationDate, ParameterDirection.Input),
                                                       new DataParameter("ReasonForLeaving", reasonForLeaving, ParameterDirection.Input),
                                                       new DataParameter("WantsToLeave", wantsToLeave, ParameterDirection.Input),
                                                       new DataParameter("CheckInOption", checkInOption, ParameterDirection.Input),
                                                       new DataParameter("PoNumberChecked", poNumberChecked, ParameterDirection.Input),
                                                       new DataParameter("JobDescription", jobDescription, ParameterDirection.Input),
                                                       new DataParameter("JobDescriptionHtml", jobDescriptionHtml, ParameterDirection.Input),
                                                       new DataParameter("IsAvailable", isAvailable, ParameterDirection.Input),
                                                       new DataParameter("WorkCapacity", workCapacity, ParameterDirection.Input)
                                                   };
            #endregion

            // StartTime and EndTime are TimeSpan values that go through as times of day.
            // noticeInterval is accepted but not added to the parameters.
            return this.ExecuteNonQuery("ip_PlacementDetailUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects placement records for the profit report
        /// </summary>
        /// <param name="fromDate">From Date</param>
        /// <param name="toDate">To Date</param>
        /// <returns>Placement records</returns>
        public ICollection<IPlacementSelectDto> ConsultantProfitReportPlacementsSelect(DateTime fromDate, DateTime toDate)
        {
            #region sp parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                   {
                       new DataParameter("FromDate", fromDate, ParameterDirection.Input),
                       new DataParameter("ToDate", toDate, ParameterDirection.Input),
                   };

            #endregion

            return this.Execute<IPlacementSelectDto, PlacementSelectDto>("rp_ConsultantProfitReportPlacementsSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Inserts a record into the database.
        /// </summary>
        /// <remarks>This method is wrapped in <see cref="P:System.Transactions.TransactionScope" />.</remarks>
        /// <param name="dto">The dto object to be inserted.</param>
        /// <returns>True if insert successful else false.</returns>
        public override bool Insert(IPlacementDto dto)
        {
            #region sp parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("RecordType", dto.RecordType, ParameterDirection.Input),
                new DataParameter("CompanyId", dto.CompanyId, ParameterDirection.Input),
                new DataParameter("CompanyContactId", dto.CompanyContactId, ParameterDirection.Input),
                new DataParameter("PersonId", dto.PersonId, ParameterDirection.Input),
                new DataParameter("JobId", dto.JobId, ParameterDirection.Input),
                new DataParameter("FilledByUserId", dto.FilledByUserId, ParameterDirection.Input),
                new DataParameter("JobTitle", dto.JobTitle, ParameterDirection.Input),
                new DataParameter("WorkingForCompanyContactId", dto.WorkingForCompanyContactId, ParameterDirection.Input),
                new DataParameter("InvoiceCompanyContactId", dto.InvoiceCompanyContactId, ParameterDirection.Input),
                new DataParameter("PurchaseOrderNumber", dto.PurchaseOrderNumber, ParameterDirection.Input),
                new DataParameter("NoticePeriod", dto.NoticePeriod, ParameterDirection.Input),
                new DataParameter("DepartmentUserGroupId", dto.DepartmentUserGroupId, ParameterDirection.Input),
                new DataParameter("DivisionUserGroupId", dto.DivisionUserGroupId, ParameterDirection.Input),
                new DataParameter("StartDate", dto.StartDate, ParameterDirection.Input),
                new DataParameter("EndDate", dto.EndDate, ParameterDirection.Input),
                new DataParameter("LocationName", dto.LocationName, ParameterDirection.Input),
                new DataParameter("ExpectedDuration", dto.ExpectedDuration, ParameterDirection.Input),
                new DataParameter("ReasonForLeaving", dto.ReasonForLeaving, ParameterDirection.Input),
                new DataParameter("PayrollReferenceId", dto.PayrollReferenceId, ParameterDirection.Input),
                new DataParameter("InvoicedDate", dto.InvoicedDate, ParameterDirection.Input),
                new DataParameter("AgencyCompanyId", dto.AgencyCompanyId, ParameterDirection.Input),
                new DataParameter("CostCentreId", dto.CostCentreId, ParameterDirection.Input),
                new DataParameter("WantsToLeave", dto.WantsToLeave, ParameterDirection.Input),
                new DataParameter("OnlineTimesheetStartDate", dto.OnlineTimesheetStartDate, ParameterDirection.Input),
                new DataParameter("OnlineTimeSheetAuthorisation", dto.OnlineTimesheetAuthorisation, ParameterDirection.Input),
                new DataParameter("IsTimesheetsRequired", dto.IsTimesheetsRequired, ParameterDirection.Input),
                new DataParameter("HasExpenses", dto.HasExpenses, ParameterDirection.Input),
                new DataParameter("WorkType", dto.WorkType, ParameterDirection.Input),
                new DataParameter("CheckInOption", dto.CheckInOption, ParameterDirection.Input),
                new DataParameter("PoNumberChecked", dto.PoNumberChecked, ParameterDirection.Input),
                new DataParameter("CompanyName", dto.CompanyName, ParameterDirection.Input),
                new DataParameter("CompanyContactFirstName", dto.CompanyContactFirstName, ParameterDirection.Input),
                new DataParameter("CompanyContactLastName", dto.CompanyContactLastName, ParameterDirection.Input),
                new DataParameter("CompanyContactJobTitle", dto.CompanyContactJobTitle, ParameterDirection.Input),
                new DataParameter("JobDescription", dto.JobDescription, ParameterDirection.Input),
                new DataParameter("JobDescriptionHtml", dto.JobDescriptionHtml, ParameterDirection.Input),
                new DataParameter("ParentPlacementId", dto.ParentPlacementId, ParameterDirection.Input),
                new DataParameter("CompanyDepartmentId", dto.CompanyDepartmentId, ParameterDirection.Input),
                new DataParameter("CompanyDepartmentName", dto.CompanyDepartmentName, ParameterDirection.Input),
                new DataParameter("WorkCapacity", dto.WorkCapacity, ParameterDirection.Input),
                new DataParameter("IndustryListItemId", dto.IndustryListItemId, ParameterDirection.Input),
                new DataParameter("BusinessTypeListItemId", dto.BusinessTypeListItemId, ParameterDirection.Input),
                new DataParameter("JobReasonListItemId", dto.JobReasonListItemId, ParameterDirection.Input),
                new DataParameter("NoticeInterval", dto.NoticeInterval, ParameterDirection.Input),
                new DataParameter("IsIncludeCv", dto.IsIncludeCv, ParameterDirection.Input),
                new DataParameter("CareerLevelListItemId", dto.CareerLevelListItemId, ParameterDirection.Input),
                new DataParameter("LocationId", dto.LocationId, ParameterDirection.Input),
                new DataParameter("CountryId", dto.CountryId, ParameterDirection.Input),
                new DataParameter("BusinessSector", dto.BusinessSector, ParameterDirection.Input),
                new DataParameter("IsFixedTermContract", dto.IsFixedTermContract, ParameterDirection.Input),
                new DataParameter("PaymentCurrencyId", dto.PaymentCurrencyId, ParameterDirection.Input),
                new DataParameter("ChargeCurrencyId", dto.ChargeCurrencyId, ParameterDirection.Input),
                new DataParameter("UnlinkedAddress", dto.UnlinkedAddress, ParameterDirection.Input),
                new DataParameter("UnlinkedPayment", dto.UnlinkedPayment, ParameterDirection.Input),
                new DataParameter("UnlinkedPaymentInterval", dto.UnlinkedPaymentInterval, ParameterDirection.Input),
                new DataParameter("JobFunctionListItemId", dto.JobFunctionListItemId, ParameterDirection.Input),
                new DataParameter("DefaultChargeInterval", dto.DefaultChargeInterval, ParameterDirection.Input),
                new DataParameter("EmploymentTypeListItemId", dto.EmploymentTypeListItemId, ParameterDirection.Input),
                new DataParameter("EmploymentTypeTableId", dto.EmploymentTypeTableId, ParameterDirection.Input),
                new DataParameter("EmploymentTypeRecordId", dto.EmploymentTypeRecordId, ParameterDirection.Input),
                new DataParameter("RecordSourceId", dto.RecordSourceId, ParameterDirection.Input),
                new DataParameter("WorkLocationArrangement", dto.WorkLocationArrangement, ParameterDirection.Input),
                new DataParameter("Profile", dto.Profile, ParameterDirection.Input),
                new DataParameter("ProfileHtml", dto.ProfileHtml, ParameterDirection.Input)
            };
            #endregion

            // The procedure returns the new placement id as a scalar, and it is written back onto
            // the dto even when it is zero or less. Callers should check the return value before
            // using dto.Id.
            dto.Id = this.ExecuteScalar<int>("ip_PlacementInsert", parameters, CommandType.StoredProcedure);

            // Success is judged only by a positive id. For example, a returned 0 leaves dto.Id as
            // 0 and the method returns false.
            return dto.Id > 0;
        }

        /// <summary>
        /// Updates a record in the database.
        /// </summary>
        /// <remarks>This method is wrapped in <see cref="P:System.Transactions.TransactionScope" />.</remarks>
        /// <param name="dto">The dto object to be updated.</param>
        /// <returns>True if update successful else false.</returns>
        public override bool Update(IPlacementDto dto)
        {
            #region sp parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("CompanyId", dto.CompanyId, ParameterDirection.Input),
                new DataParameter("CompanyContactId", dto.CompanyContactId, ParameterDirection.Input),
                new DataParameter("PersonId", dto.PersonId, ParameterDirection.Input),
                new DataParameter("FilledByUserId", dto.FilledByUserId, ParameterDirection.Input),
                new DataParameter("JobId", dto.JobId, ParameterDirection.Input),
                new DataParameter("JobTitle", dto.JobTitle, ParameterDirection.Input),
                new DataParameter("WorkingForCompanyContactId", dto.WorkingForCompanyContactId, ParameterDirection.Input),
                new DataParameter("InvoiceCompanyContactId", dto.InvoiceCompanyContactId, ParameterDirection.Input),
                new DataParameter("PurchaseOrderNumber", dto.PurchaseOrderNumber, ParameterDirection.Input),
                new DataParameter("NoticePeriod", dto.NoticePeriod, ParameterDirection.Input),
                new DataParameter("NoticeInterval", dto.NoticeInterval, ParameterDirection.Input),
                new DataParameter("DepartmentUserGroupId", dto.DepartmentUserGroupId, ParameterDirection.Input),
                new DataParameter("DivisionUserGroupId", dto.DivisionUserGroupId, ParameterDirection.Input),
                new DataParameter("StartDate", dto.StartDate, ParameterDirection.Input),
                new DataParameter("EndDate", dto.EndDate, ParameterDirection.Input),
                new DataParameter("LocationName", dto.LocationName, ParameterDirection.Input),
                new DataParameter("ExpectedDuration", dto.ExpectedDuration, ParameterDirection.Input),
                new DataParameter("ReasonForLeaving", dto.ReasonForLeaving, ParameterDirection.Input),
                new DataParameter("PayrollReferenceId", dto.PayrollReferenceId, ParameterDirection.Input),
                new DataParameter("InvoicedDate", dto.InvoicedDate, ParameterDirection.Input),
                new DataParameter("AgencyCompanyId", dto.AgencyCompanyId, ParameterDirection.Input),
                new DataParameter("CostCentreId", dto.CostCentreId, ParameterDirection.Input),
                new DataParameter("EmploymentType", dto.EmploymentType, ParameterDirection.Input),
                new DataParameter("WantsToLeave", dto.WantsToLeave, ParameterDirection.Input),
                new DataParameter("OnlineTimesheetStartDate", dto.OnlineTimesheetStartDate, ParameterDirection.Input),
                new DataParameter("OnlineTimeSheetAuthorisation", dto.OnlineTimesheetAuthorisation, ParameterDirection.Input),
                new DataParameter("IsIncludeCv", dto.IsIncludeCv, ParameterDirection.Input),
                new DataParameter("IsTimesheetsRequired", dto.IsTimesheetsRequired, ParameterDirection.Input),
                new DataParameter("HasExpenses", dto.HasExpenses, ParameterDirection.Input),
                new DataParameter("WorkType", dto.WorkType, ParameterDirection.Input),
                new DataParameter("CheckInOption", dto.CheckInOption, ParameterDirection.Input),
                new DataParameter("PoNumberChecked", dto.PoNumberChecked, ParameterDirection.Input),
                new DataParameter("CompanyName", dto.CompanyName, ParameterDirection.Input),
                new DataParameter("CompanyContactFirstName", dto.CompanyContactFirstName, ParameterDirection.Input),
                new DataParameter("CompanyContactLastName", dto.CompanyContactLastName, ParameterDirection.Input),
                new DataParameter("CompanyContactJobTitle", dto.CompanyContactJobTitle, ParameterDirection.Input),
                new DataParameter("JobDescription", dto.JobDescription, ParameterDirection.Input),
                new DataParameter("JobDescriptionHtml", dto.JobDescriptionHtml, ParameterDirection.Input),
                new DataParameter("ParentPlacementId", dto.ParentPlacementId, ParameterDirection.Input),
                new DataParameter("CompanyDepartmentId", dto.CompanyDepartmentId, ParameterDirection.Input),
                new DataParameter("WorkCapacity", dto.WorkCapacity, ParameterDirection.Input),
                new DataParameter("IndustryListItemId", dto.IndustryListItemId, ParameterDirection.Input),
                new DataParameter("BusinessTypeListItemId", dto.BusinessTypeListItemId, ParameterDirection.Input),
                new DataParameter("JobReasonListItemId", dto.JobReasonListItemId, ParameterDirection.Input),
                new DataParameter("CareerLevelListItemId", dto.CareerLevelListItemId, ParameterDirection.Input),
                new DataParameter("LocationId", dto.LocationId, ParameterDirection.Input),
                new DataParameter("CountryId", dto.CountryId, ParameterDirection.Input),
                new DataParameter("BusinessSector", dto.BusinessSector, ParameterDirection.Input),
                new DataParameter("IsFixedTermContract", dto.IsFixedTermContract, ParameterDirection.Input),
                new DataParameter("CompanyDepartmentName", dto.CompanyDepartmentName, ParameterDirection.Input),
                new DataParameter("PaymentCurrencyId", dto.PaymentCurrencyId, ParameterDirection.Input),
                new DataParameter("ChargeCurrencyId", dto.ChargeCurrencyId, ParameterDirection.Input),
                new DataParameter("UnlinkedAddress", dto.UnlinkedAddress, ParameterDirection.Input),
                new DataParameter("UnlinkedPayment", dto.UnlinkedPayment, ParameterDirection.Input),
                new DataParameter("UnlinkedPaymentInterval", dto.UnlinkedPaymentInterval, ParameterDirection.Input),
                new DataParameter("JobFunctionListItemId", dto.JobFunctionListItemId, ParameterDirection.Input),
                new DataParameter("WorkLocationArrangement", dto.WorkLocationArrangement, ParameterDirection.Input),
                new DataParameter("Profile", dto.Profile, ParameterDirection.Input),
                new DataParameter("ProfileHtml", dto.ProfileHtml, ParameterDirection.Input)
            };
            #endregion

            return this.ExecuteNonQuery("ip_PlacementUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Deletes a record from the database.
        /// </summary>
        /// <param name="dto">The dto object to be deleted.</param>
        /// <returns>
        /// True if delete successful else false.
        /// </returns>
        public override bool Delete(IPlacementDto dto)
        {
            #region sp parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("Id", dto.Id, ParameterDirection.Input),
                                                       new DataParameter("UserId", this.CurrentUserId, ParameterDirection.Input)
                                                   };
            #endregion

            // The deleting user is taken from this DAO's CurrentUserId, not from the dto. A DAO
            // built without a userId passes whatever that base value holds.
            return this.ExecuteNonQuery("ip_PlacementDelete", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Gets the actual estimated value for a deal
        /// </summary>
        /// <param name="placementId">The Id of the Contract Placement being ended early.</param>
        /// <param name="currencyId">The currency id.</param>
        /// <param name="recalculate">Whether to recalculate the value or not.</param>
        /// <returns>A estimated value data object</returns>
        public IEstimatedValueData GetEstimatedValue(int placementId, int? currencyId, bool recalculate)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("PlacementId", placementId, ParameterDirection.Input),
                                                       new DataParameter("CurrencyId", currencyId, ParameterDirection.Input),
                                                       new DataParameter("Recalculate", recalculate, ParameterDirection.Input)
                                                   };
            #endregion

            // When recalculate is true, the procedure recomputes the value rather than reading the
            // stored one. Only the first row is kept.
            return this.ExecuteFirst<IEstimatedValueData, BusinessObjects.EstimatedValueData>("ip_PlacementTotalValueSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the record status via a generic audit procedure.
        /// </summary>
        /// <param name="id">The ID of the record to update.</param>
        /// <param name="status">The new status.</param>
        /// <param name="modifiedUserId">The ID of the user updating the status.</param>
        /// <param name="auditComment">The audit comment that defines the reason the status is being updated.</param>
        /// <returns>True if successful else false.</returns>
        public bool UpdateRecordStatus(int id, byte status, int modifiedUserId, string auditComment)
        {
            #region Parameters

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("Id", id, ParameterDirection.Input),
                                                       new DataParameter("RecordStatus", status, ParameterDirection.Input),
                                                       new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                                                       new DataParameter("AuditComment", auditComment, ParameterDirection.Input)
                                                   };
            #endregion

            // The audit comment records why the status changed.
            return this.ExecuteNonQuery("ip_PlacementRecordStatusUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the placement description.
        /// </summary>
        /// <param name="placementId">The placement Id.</param>
        /// <param name="modifiedUserId">The user id.</param>
        /// <param name="description">The description.</param>
        /// <param name="descriptionHtml">The description html.</param>
        /// <returns>Updated</returns>
        public bool UpdateRoleDescription(int placementId, int modifiedUserId, string description, string descriptionHtml)
        {
            #region Params

            IList<IDataParameter> parameters = new List<IDataParameter>
                  {
                       new DataParameter("Id", placementId, ParameterDirection.Input),
                       new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                       new DataParameter("Description", description, ParameterDirection.Input),
                       new DataParameter("DescriptionHtml", descriptionHtml, ParameterDirection.Input)
                   };
            #endregion

            return this.ExecuteNonQuery("ip_PlacementDescriptionUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects the feedback.
        /// </summary>
        /// <param name="tableId">The table id.</param>
        /// <param name="recordId">The record id.</param>
        /// <param name="whereFeedbackExists">if set to <c>true</c> [where feedback exists].</param>
        /// <param name="isFeedbackContact">if set to <c>true</c> [is feedback contact].</param>
        /// <returns>
        /// A collection of feedback records
        /// </returns>
        public IEnumerable<IFeedbackSelectDto> SelectFeedback(int tableId, int recordId, bool whereFeedbackExists = true, bool isFeedbackContact = true)
        {
            #region Params

            IList<IDataParameter> parameters = new List<IDataParameter>
                    {
                        new DataParameter("TableId", tableId, ParameterDirection.Input),
                        new DataParameter("RecordId", recordId, ParameterDirection.Input),
                        new DataParameter("WhereFeedbackExists", whereFeedbackExists, ParameterDirection.Input),
                        new DataParameter("IsFeedbackContact", isFeedbackContact, ParameterDirection.Input),
                    };
            #endregion

            return this.Execute<IFeedbackSelectDto, FeedbackSelectDto>("ip_PlacementFeedbackSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the placement feedback.
        /// </summary>
        /// <param name="feedback">The feedback.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <returns>A bool indicating success</returns>
        public bool UpdateFeedback(IFeedbackSelectDto feedback, int modifiedUserId)
        {
            #region Params

            IList<IDataParameter> parameters = new List<IDataParameter>
                   {
                       new DataParameter("PlacementId", feedback.SourceRecordId, ParameterDirection.Input),
                       new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                       new DataParameter("FeedbackCompanyContactId", feedback.FeedbackCompanyContactId, ParameterDirection.Input),
                       new DataParameter("ContactFeedbackRating", feedback.ContactFeedbackRating, ParameterDirection.Input),
                       new DataParameter("ApplicantFeedbackRating", feedback.ApplicantFeedbackRating, ParameterDirection.Input),
                       new DataParameter("ApplicantFeedback", feedback.ApplicantFeedback, ParameterDirection.Input),
                       new DataParameter("ContactFeedback", feedback.ContactFeedback, ParameterDirection.Input)
                   };
            #endregion

            return this.ExecuteNonQuery("ip_PlacementFeedbackUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the company department.
        /// </summary>
        /// <param name="id">The placement id.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="departmentId">The company department id.</param>
        /// <param name="departmentName">The company department name.</param>
        /// <returns>True if was updated else return false</returns>
        public bool UpdateCompanyDepartment(int id, int modifiedUserId, int? departmentId, string departmentName)
        {
            #region Params

            IList<IDataParameter> parameters = new List<IDataParameter>
                   {
                       new DataParameter("Id", id, ParameterDirection.Input),
                       new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                       new DataParameter("CompanyDepartmentId", departmentId, ParameterDirection.Input),
                       new DataParameter("DepartmentName", departmentName, ParameterDirection.Input)
                   };
            #endregion

            return this.ExecuteNonQuery("ip_PlacementCompanyDepartmentUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Method to update  the PlacementReasonal
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="reasonListItemId">Reason ListItemId </param>
        /// <param name="modifiedUserId"> Modified User Id</param>
        /// <returns> True if updated else returns false </returns>
        public bool UpdatePlacementReason(int id, int? reasonListItemId, int modifiedUserId)
        {
            #region Params

            IList<IDataParameter> parameters = new List<IDataParameter>
                   {
                       new DataParameter("Id", id, ParameterDirection.Input),
                       new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                       new DataParameter("ReasonListItemId", reasonListItemId, ParameterDirection.Input)
                   };

            #endregion
            return this.ExecuteNonQuery("ip_PlacementReasonUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>Inserts a record into the database (all values may be specified).</summary> <param name="createdUserId">The CreatedUserId.</param>
        /// <param name="createdDateTime">The CreatedDateTime.</param>
        /// <param name="modifiedUserId">The ModifiedUserId.</param>
        /// <param name="modifiedDateTime">The ModifiedDateTime.</param>
        /// <param name="recordType">The RecordType type.</param>
        /// <param name="companyId">The CompanyId.</param>
        /// <param name="companyContactId">The CompanyContactId.</param>
        /// <param name="personIdList">The comma seperated intiger list of person ids.</param>
        /// <param name="jobId">The JobId.</param>
        /// <param name="filledByUserId">The FilledByUserId.</param>
        /// <param name="jobTitle">The JobTitle.</param>
        /// <param name="workingForCompanyContactId">The WorkingForCompanyContactId.</param>
        /// <param name="invoiceCompanyContactId">The InvoiceCompanyContactId.</param>
        /// <param name="purchaseOrderNumber">The PurchaseOrderNumber.</param>
        /// <param name="noticePeriod">The NoticePeriod.</param>
        /// <param name="noticeInterval">The NoticeInterval.</param>
        /// <param name="departmentUserGroupId">The DepartmentUserGroupId.</param>
        /// <param name="divisionUserGroupId">The DivisionUserGroupId.</param>
        /// <param name="startDate">The StartDate.</param>
        /// <param name="endDate">The EndDate.</param>
        /// <param name="locationName">The LocationName.</param>
        /// <param name="expectedDuration">The ExpectedDuration.</param>
        /// <param name="reasonForLeaving">The ReasonForLeaving.</param>
        /// <param name="payrollReferenceId">The PayrollReferenceId.</param>
        /// <param name="invoicedDate">The InvoicedDate.</param>
        /// <param name="agencyCompanyId">The AgencyCompanyId.</param>
        /// <param name="costCentreId">The CostCentreId.</param>
        /// <param name="employmentType">The EmploymentType.</param>
        /// <param name="wantsToLeave">The WantsToLeave.</param>
        /// <param name="onlineTimesheetStartDate">The OnlineTimesheetStartDate.</param>
        /// <param name="onlineTimesheetAuthorisation">The OnlineTimesheetAuthorisation.</param>
        /// <param name="isIncludeCv">The IsIncludeCv.</param>
        /// <param name="isTimesheetsRequired">The IsTimesheetsRequired.</param>
        /// <param name="hasExpenses">The HasExpenses.</param>
        /// <param name="workType">The WorkType.</param>
        /// <param name="checkInOption">The CheckInOption.</param>
        /// <param name="poNumberChecked">The PoNumberChecked.</param>
        /// <param name="companyName">The CompanyName.</param>
        /// <param name="companyContactFirstName">The CompanyContactFirstName.</param>
        /// <param name="companyContactLastName">The CompanyContactLastName.</param>
        /// <param name="companyContactJobTitle">The CompanyContactJobTitle.</param>
        /// <param name="jobDescription">The JobDescription.</param>
        /// <param name="jobDescriptionHtml">The JobDescriptionHtml.</param>
        /// <param name="parentPlacementId">The ParentPlacementId.</param>
        /// <param name="companyDepartmentId">The CompanyDepartmentId.</param>
        /// <param name="companyDepartmentName">The CompanyDepartmentName.</param>
        /// <param name="workCapacity">The work capacity.</param>
        /// <param name="industryListItemId">The industry list item identifier.</param>
        /// <param name="businessTypeListItemId">The business type list item identifier.</param>
        /// <param name="paymentCurrencyId">The payment currency identifier.</param>
        /// <param name="chargeCurrencyId">The charge currency identifier.</param>
        /// <param name="jobReasonListItemId">The job reason list item identifier.</param>
        /// <param name="careerLevelListItemId">The career level list item identifier.</param>
        /// <param name="locationId">The location identifier.</param>
        /// <param name="countryId">The country identifier.</param>
        /// <param name="businessSector">The business sector.</param>
        /// <param name="isFixedTermContract">if set to <c>true</c> is fixed term contract.</param>
        /// <param name="unlinkedAddress">The unlinked address.</param>
        /// <param name="unlinkedPayment">The unlinked payment.</param>
        /// <param name="unlinkedPaymentInterval">The unlinked payment interval.</param>
        /// <param name="jobFunctionListItemId">The job function list item identifier.</param>
        /// <param name="defaultChargeInterval">The job function list item identifier.</param>
        /// <param name="employmentTypeListItemId">The employment type list item id.</param>
        /// <param name="employmentTypeTableId">The employment type table id.</param>
        /// <param name="employmentTypeRecordId">The employment type record id.</param>
        /// <param name="documentEncryptionVersion">The document encryption version.</param>
        /// <param name="documentCompressionVersion">The document compression version.</param>
        /// <param name="recordGroupIdList">The record group id list.</param>
        /// <param name="recordSourceId">The source id.</param>
        /// <param name="contractOption">The contract option for child placements.</param>
        /// <param name="recordSourceTableId">The source table id.</param>
        /// <param name="recordSourceRecordId">The source id.</param>
        /// <param name="recordSourceMediaChanelId">The source media chanel id.</param>
        /// <param name="recordSourceLinkedOnDate">The date the record was linked to its source.</param>
        /// <param name="removeRecordSourceSource">if set to <c>true</c> removes record source for candidate when set as timesheets ready.</param>
        /// <param name="isEnabledForTimesheets">The is enable for online timesheets.</param>
        /// <param name="accountingEntityId">The accounting entity id.</param>
        /// <param name="workLocationArrangement">The placement work location.</param>
        /// <param name="keywordRecordLinkXmlData">The keyword XML data.</param>
        /// <param name="customFieldXmlData">The custom Field XML data.</param>
        /// <param name="addressLinkXmlData">The address XML data.</param>
        /// <param name="recordOwnerXmlData">The record owner XML data.</param>
        /// <param name="documentXmlData">The document xml data.</param>
        /// <param name="bookingRateXmlData">The booking rate xml data.</param>
        /// <param name="workShiftXmlData">The work shift xml data.</param>
        /// <param name="splitFeeXmlData">The booking rate split fee data.</param>
        /// <param name="rebateStageXmlData">The booking rate split fee data.</param>
        /// <param name="autoGenerateComplianceJobId">Auto generate job id for compliance activity</param>
        /// <param name="profile">The profile.</param>
        /// <param name="profileHtml">The profile html.</param>
        /// <returns>A collection of placement dto.</returns>
        public ICollection<IPlacementSelectDto> SuperInsert(int? createdUserId, DateTime? createdDateTime, int? modifiedUserId,
            DateTime? modifiedDateTime, int recordType, int? companyId, int? companyContactId, string personIdList,
            int? jobId, int? filledByUserId, string jobTitle, int? workingForCompanyContactId, int? invoiceCompanyContactId,
            string purchaseOrderNumber, int? noticePeriod, byte? noticeInterval, int? departmentUserGroupId, int? divisionUserGroupId,
            DateTime? startDate, DateTime? endDate, string locationName, string expectedDuration, string reasonForLeaving,
            int? payrollReferenceId, DateTime? invoicedDate, int? agencyCompanyId, int? costCentreId, byte? employmentType,
            bool wantsToLeave, DateTime? onlineTimesheetStartDate, byte? onlineTimesheetAuthorisation, bool isIncludeCv, bool isTimesheetsRequired,
            bool hasExpenses, byte? workType, byte? checkInOption, bool poNumberChecked, string companyName, string companyContactFirstName, string companyContactLastName,
            string companyContactJobTitle, string jobDescription, string jobDescriptionHtml, int? parentPlacementId, int? companyDepartmentId, string companyDepartmentName,
            byte workCapacity, int? industryListItemId, int? businessTypeListItemId, int? paymentCurrencyId, int? chargeCurrencyId, int? jobReasonListItemId, int? careerLevelListItemId,
            int? locationId, int? countryId, byte? businessSector, bool isFixedTermContract, string unlinkedAddress, decimal? unlinkedPayment,
            byte? unlinkedPaymentInterval, int? jobFunctionListItemId, byte? defaultChargeInterval, int? employmentTypeListItemId, int? employmentTypeTableId, int? employmentTypeRecordId,
            byte documentEncryptionVersion, byte documentCompressionVersion, string recordGroupIdList, int? recordSourceId, byte contractOption, int? recordSourceTableId, int? recordSourceRecordId,
            int? recordSourceMediaChanelId, DateTime? recordSourceLinkedOnDate, bool removeRecordSourceSource, bool isEnabledForTimesheets, int? accountingEntityId, byte? workLocationArrangement,
            string keywordRecordLinkXmlData, string customFieldXmlData, string addressLinkXmlData, string recordOwnerXmlData, string documentXmlData, string bookingRateXmlData,
            string workShiftXmlData, string splitFeeXmlData, string rebateStageXmlData, int? autoGenerateComplianceJobId, string profile, string profileHtml)
        {
            #region Insert

            // Parameter names here must match the names of the ip_PlacementSuperInsert parameters.
            // The XML arguments are passed through as strings, and the procedure parses them.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", createdUserId, ParameterDirection.Input),
                new DataParameter("CreatedDateTime", createdDateTime, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("ModifiedDateTime", modifiedDateTime, ParameterDirection.Input),
                new DataParameter("RecordType", recordType, ParameterDirection.Input),
                new DataParameter("CompanyId", companyId, ParameterDirection.Input),
                new DataParameter("CompanyContactId", companyContactId, ParameterDirection.Input),
                new DataParameter("PersonIdList", personIdList, ParameterDirection.Input),
                new DataParameter("JobId", jobId, ParameterDirection.Input),
                new DataParameter("FilledByUserId", filledByUserId, ParameterDirection.Input),
                new DataParameter("JobTitle", jobTitle, ParameterDirection.Input),
                new DataParameter("WorkingForCompanyContactId", workingForCompanyContactId, ParameterDirection.Input),
                new DataParameter("InvoiceCompanyContactId", invoiceCompanyContactId, ParameterDirection.Input),
                new DataParameter("PurchaseOrderNumber", purchaseOrderNumber, ParameterDirection.Input),
                new DataParameter("NoticePeriod", noticePeriod, ParameterDirection.Input),
                new DataParameter("NoticeInterval", noticeInterval, ParameterDirection.Input),
                new DataParameter("DepartmentUserGroupId", departmentUserGroupId, ParameterDirection.Input),
                new DataParameter("DivisionUserGroupId", divisionUserGroupId, ParameterDirection.Input),
                new DataParameter("StartDate", startDate, ParameterDirection.Input),
                new DataParameter("EndDate", endDate, ParameterDirection.Input),
                new DataParameter("LocationName", locationName, ParameterDirection.Input),
                new DataParameter("ExpectedDuration", expectedDuration, ParameterDirection.Input),
                new DataParameter("ReasonForLeaving", reasonForLeaving, ParameterDirection.Input),
                new DataParameter("PayrollReferenceId", payrollReferenceId, ParameterDirection.Input),
                new DataParameter("InvoicedDate", invoicedDate, ParameterDirection.Input),
                new DataParameter("AgencyCompanyId", agencyCompanyId, ParameterDirection.Input),
                new DataParameter("CostCentreId", costCentreId, ParameterDirection.Input),
                new DataParameter("WantsToLeave", wantsToLeave, ParameterDirection.Input),
                new DataParameter("IsIncludeCv", isIncludeCv, ParameterDirection.Input),
                new DataParameter("WorkType", workType, ParameterDirection.Input),
                new DataParameter("CheckInOption", checkInOption, ParameterDirection.Input),
                new DataParameter("PoNumberChecked", poNumberChecked, ParameterDirection.Input),
                new DataParameter("CompanyName", companyName, ParameterDirection.Input),
                new DataParameter("CompanyContactFirstName", companyContactFirstName, ParameterDirection.Input),
                new DataParameter("CompanyContactLastName", companyContactLastName, ParameterDirection.Input),
                new DataParameter("CompanyContactJobTitle", companyContactJobTitle, ParameterDirection.Input),
                new DataParameter("JobDescription", jobDescription, ParameterDirection.Input),
                new DataParameter("JobDescriptionHtml", jobDescriptionHtml, ParameterDirection.Input),
                new DataParameter("ParentPlacementId", parentPlacementId, ParameterDirection.Input),
                new DataParameter("CompanyDepartmentId", companyDepartmentId, ParameterDirection.Input),
                new DataParameter("CompanyDepartmentName", companyDepartmentName, ParameterDirection.Input),
                new DataParameter("WorkCapacity", workCapacity, ParameterDirection.Input),
                new DataParameter("IndustryListItemId", industryListItemId, ParameterDirection.Input),
                new DataParameter("BusinessTypeListItemId", businessTypeListItemId, ParameterDirection.Input),
                new DataParameter("PaymentCurrencyId", paymentCurrencyId, ParameterDirection.Input),
                new DataParameter("ChargeCurrencyId", chargeCurrencyId, ParameterDirection.Input),
                new DataParameter("JobReasonListItemId", jobReasonListItemId, ParameterDirection.Input),
                new DataParameter("ContractOption", contractOption, ParameterDirection.Input),
                new DataParameter("CareerLevelListItemId", careerLevelListItemId, ParameterDirection.Input),
                new DataParameter("LocationId", locationId, ParameterDirection.Input),
                new DataParameter("CountryId", countryId, ParameterDirection.Input),
                new DataParameter("BusinessSector", businessSector, ParameterDirection.Input),
                new DataParameter("IsFixedTermContract", isFixedTermContract, ParameterDirection.Input),
                new DataParameter("UnlinkedAddress", unlinkedAddress, ParameterDirection.Input),
                new DataParameter("UnlinkedPayment", unlinkedPayment, ParameterDirection.Input),
                new DataParameter("UnlinkedPaymentInterval", unlinkedPaymentInterval, ParameterDirection.Input),
                new DataParameter("JobFunctionListItemId", jobFunctionListItemId, ParameterDirection.Input),
                new DataParameter("DefaultChargeInterval", defaultChargeInterval, ParameterDirection.Input),
                new DataParameter("DocumentEncryptionVersion", documentEncryptionVersion, ParameterDirection.Input),
                new DataParameter("DocumentCompressionVersion", documentCompressionVersion, ParameterDirection.Input),
                new DataParameter("EmploymentTypeListItemId", employmentTypeListItemId, ParameterDirection.Input),
                new DataParameter("EmploymentTypeTableId", employmentTypeTableId, ParameterDirection.Input),
                new DataParameter("EmploymentTypeRecordId", employmentTypeRecordId, ParameterDirection.Input),
                new DataParameter("RecordGroupIdList", recordGroupIdList, ParameterDirection.Input),
                new DataParameter("RecordSourceId", recordSourceId, ParameterDirection.Input),
                new DataParameter("RecordSourceTableId", recordSourceTableId, ParameterDirection.Input),
                new DataParameter("RecordSourceRecordId", recordSourceRecordId, ParameterDirection.Input),
                new DataParameter("RecordSourceMediaChanelId", recordSourceMediaChanelId, ParameterDirection.Input),
                new DataParameter("RecordSourceLinkedOnDate", recordSourceLinkedOnDate, ParameterDirection.Input),
                new DataParameter("RemoveRecordSourceSource", removeRecordSourceSource, ParameterDirection.Input),
                new DataParameter("IsEnabledForTimesheets", isEnabledForTimesheets, ParameterDirection.Input),
                new DataParameter("AccountingEntityId", accountingEntityId, ParameterDirection.Input),
                new DataParameter("WorkLocationArrangement", workLocationArrangement, ParameterDirection.Input),
                new DataParameter("KeywordRecordLinkXmlData", keywordRecordLinkXmlData, ParameterDirection.Input),
                new DataParameter("CustomFieldXmlData", customFieldXmlData, ParameterDirection.Input),
                new DataParameter("AddressLinkXmlData", addressLinkXmlData, ParameterDirection.Input),
                new DataParameter("RecordOwnerXmlData", recordOwnerXmlData, ParameterDirection.Input),
                new DataParameter("DocumentXmlData", documentXmlData, ParameterDirection.Input),
                new DataParameter("BookingRateXmlData", bookingRateXmlData, ParameterDirection.Input),
                new DataParameter("WorkShiftXmlData", workShiftXmlData, ParameterDirection.Input),
                new DataParameter("SplitFeeXmlData", splitFeeXmlData, ParameterDirection.Input),
                new DataParameter("RebateStageXmlData", rebateStageXmlData, ParameterDirection.Input),
                new DataParameter("Profile", profile, ParameterDirection.Input),
                new DataParameter("ProfileHtml", profileHtml, ParameterDirection.Input),
            };
            #endregion

            // A single call can create one placement per id in the comma-separated personIdList.
            // Each created record comes back in the collection rather than as a bool.
            return this.Execute<IPlacementSelectDto, PlacementSelectDto>("ip_PlacementSuperInsert", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the placements charge interval
        /// </summary>
        /// <param name="placementId">Placement Id</param>
        /// <param name="modifiedUserId">Modified User Id</param>
        /// <param name="chargeInterval">Charge Interval</param>
        /// <returns>True or False depending on whether save was sucessful or not</returns>
        public bool UpdateDefaultChargeInterval(int placementId, int modifiedUserId, int chargeInterval)
        {
            #region Params

            IList<IDataParameter> parameters = new List<IDataParameter>
                   {
                       new DataParameter("PlacementId", placementId, ParameterDirection.Input),
                       new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                       new DataParameter("DefaultChargeInterval", chargeInterval, ParameterDirection.Input)
                   };
            #endregion

            return this.ExecuteNonQuery("ip_PlacementDefaultChargeIntervalUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Select the placement record card.
        /// </summary>
        /// <param name="id">The placement identifier.</param>
        /// <returns>A placement record.</returns>
        public IPlacementSelectDto SelectRecordCard(int id)
        {
            #region Params

            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("Id", id, ParameterDirection.Input)
                                                   };
            #endregion

            return this.ExecuteFirst<IPlacementSelectDto, PlacementSelectDto>("ip_PlacementRecordCardSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>Searches for any placement that match the passed parameters.</summary> <remarks>Only applicable placements are returned.</remarks>
        /// <param name="createdFromDateTime">The CreatedFromDateTime.</param>
        /// <param name="createdToDateTime">The CreatedToDateTime.</param>
        /// <param name="modifiedFromDateTime">The ModifiedFromDateTime.</param>
        /// <param name="modifiedToDateTime">The ModifiedToDateTime.</param>
        /// <param name="createdUserIdList">The CreatedUserIdList.</param>
        /// <param name="filledByUserIdList">The FilledByUserIdList.</param>
        /// <param name="companyIdList">The CompanyIdList.</param>
        /// <param name="contactIdList">The ContactIdList.</param>
        /// <param name="statusIdList">The StatusIdList.</param>
        /// <param name="startRow">The start row.</param>
        /// <param name="endRow">The end row.</param>
        /// <returns>Returns a PlacementDto data transfer object populated with the matching record data, or 
        /// NULL if no records found. The collection is loaded with paginated results, hence an input and out
        /// parameter is passed to continue loading. The input parameters are the starting point and the
        /// output shows the recommended next set of results. A null will be returned when all
        /// results are found.</returns>
        public ICollection<IPlacementSelectDto> ApiFromCriteriaSelect(DateTime? createdFromDateTime = null, DateTime? createdToDateTime = null, DateTime? modifiedFromDateTime = null, DateTime? modifiedToDateTime = null, string createdUserIdList = null, string filledByUserIdList = null, string companyIdList = null, string contactIdList = null, string statusIdList = null, int? startRow = null, int? endRow = null)
        {
            #region Params

            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CreatedFromDateTime", createdFromDateTime, ParameterDirection.Input),
                new DataParameter("CreatedToDateTime", createdToDateTime, ParameterDirection.Input),
                new DataParameter("modifiedFromDateTime", modifiedFromDateTime, ParameterDirection.Input),
                new DataParameter("modifiedToDateTime", modifiedToDateTime, ParameterDirection.Input),
                new DataParameter("createdUserIdList", createdUserIdList, ParameterDirection.Input),
                new DataParameter("filledByUserIdList", filledByUserIdList, ParameterDirection.Input),
                new DataParameter("companyIdList", companyIdList, ParameterDirection.Input),
                new DataParameter("contactIdList", contactIdList, ParameterDirection.Input),
                new DataParameter("statusIdList", statusIdList, ParameterDirection.Input),
                new DataParameter("startRow", startRow, ParameterDirection.Input),
                new DataParameter("endRow", endRow, ParameterDirection.Input),
            };
            #endregion

            // This page is bounded by startRow and endRow. The caller advances these values to
            // load further pages until no results remain.
            return this.Execute<IPlacementSelectDto, PlacementSelectDto>("api_PlacementFromCriteriaSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>Get a Placements and client data which is require for closing placements.</summary>
        /// <remarks>Placements selection is restricted by privilege.</remarks>
        /// <param name="placementIdList">The placements Id list.</param>
        /// <returns>Returns a placements records with client data and only selects a live or running placements.
        /// If no placements found it return null</returns>
        public ICollection<IPlacementSelectDto> SelectForClosing(string placementIdList)
        {
            #region sp params
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("PlacementIdList", placementIdList, ParameterDirection.Input)
            };
            #endregion sp params

            // The procedure filters by privilege and returns only live or running placements. Ids
            // in the list that are not live are dropped silently.
            return this.Execute<IPlacementSelectDto, PlacementSelectDto>("ip_PlacementForClosingSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>This does a large scale bulk placements end date update.</summary>
        /// <remarks>The main placements which ids will be provided to this method will be updated as well
        /// as any other placements which have "main" or linked for it or this placement.  
        /// This sets many placements in the same database transaction.  If any procedure fails,
        /// the entire transaction is rolled back by the SQL engine. This method will also link all
        /// resulting placement history and spawn a new placement history record for each placement updated.</remarks>
        /// <param name="placementIdList">A delimeted string of Placement ID's.</param>
        /// <param name="userId">The user performing this operation.</param>
        /// <param name="newEndDate">The new end date.</param>
        /// <param name="contractOption">This value determines if we are updating the main and any linked placements,
        /// or any linked placements only.</param>
        /// <param name="notes">Additional audit comment.</param>
        /// <param name="reasonListItemId">Reason for termination.</param>
        /// <param name="updateEstimatedValue">if set to <c>true</c> [update estimated value].</param>
        /// <returns>A collection of the updated placementDtos.</returns>
        public ICollection<IPlacementSelectDto> BulkUpdateEndDate(string placementIdList, int userId, DateTime newEndDate, byte contractOption, string notes, int? reasonListItemId, bool updateEstimatedValue)
        {
            #region sp params
            // contractOption decides whether the main placements are included or only their linked
            // placements. reasonListItemId may be null when no termination reason is given.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", userId, ParameterDirection.Input),
                new DataParameter("PlacementIdList", placementIdList, ParameterDirection.Input),
                new DataParameter("NewEndDate", newEndDate, ParameterDirection.Input),
                new DataParameter("ContractOption", contractOption, ParameterDirection.Input),
                new DataParameter("Notes", notes, ParameterDirection.Input),
                new DataParameter("ReasonListItemId", reasonListItemId, ParameterDirection.Input),
                new DataParameter("UpdateEstimatedValue", updateEstimatedValue, ParameterDirection.Input)
            };
            #endregion sp params

            // The procedure also updates linked placements and returns every placement it changed.
            // Because the work runs in one database transaction, any failure means no placement is
            // updated.
            return this.Execute<IPlacementSelectDto, PlacementSelectDto>("ip_PlacementBulkEndDateUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>This does a large scale bulk placements terminate update.</summary> <remarks>The main placements which ids will be provided
        /// to this method will be updated as well as any other placements which have "main" or linked for it or this placement.  
        /// This sets many placements in the same database transaction.  If any procedure fails, the entire transaction is rolled back
        /// by the SQL engine. This method will also link all resulting placement history and spawn a new placement history
        /// record for each placement updated.</remarks>
        /// <param name="placementIdList">A delimeted string of Placement ID's.</param>
        /// <param name="userId">The user performing this operation.</param>
        /// <param name="terminationDate">The new end date (which is the placement termination date).</param>
        /// <param name="updateEstimatedValue">if set to <c>true</c> [update estimated value].</param>
        /// <returns>Returns bool indicating if was updated</returns>
        public bool TerminatePlacementsByIdList(string placementIdList, int userId, DateTime terminationDate, bool updateEstimatedValue)
        {
            #region sp params
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("PlacementIdList", placementIdList, ParameterDirection.Input),
                new DataParameter("UserId", userId, ParameterDirection.Input),
                new DataParameter("TerminationDate", terminationDate, ParameterDirection.Input),
                new DataParameter("UpdateEstimatedValue", updateEstimatedValue, ParameterDirection.Input)
            };
            #endregion sp params

            // The placements are terminated as one transaction with their linked placements. Only
            // a single bool is returned, so callers do not learn which ids were affected.
            return this.ExecuteNonQuery("ip_PlacementBulkTerminateUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>Sets the end date of the selected placement (and applicable linked placements) to the current date which will close them,
        /// assuming their end dates are empty/open ended with a 'completed' status in the history (UNLESS retainStatus is set to true).</summary>
        /// <remarks>The main placements which ids will be provided to this method will be updated as well as any other placements which have "main"
        /// or linked for it or this placement.  This sets many placements in the same database transaction.  If any procedure fails, the entire
        /// transaction is rolled back by the SQL engine. This method will also link all resulting placement history and spawn a new placement history
        /// record for each placement updated.</remarks>
        /// <param name="placementIdList">A delimeted string of Placement ID's.</param>
        /// <param name="userId">The user performing this operation.</param>
        /// <returns>Returns bool indicating if placement close was successful.</returns>
        public bool CloseOpenEndedPlacementsByIdList(string placementIdList, int userId)
        {
            #region sp params
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("PlacementIdList", placementIdList, ParameterDirection.Input),
                new DataParameter("UserId", userId, ParameterDirection.Input)
            };
            #endregion sp params

            // Only placements with an empty end date are closed, and their end date is set to the
            // current date. Like the other bulk operations, it runs in one transaction.
            return this.ExecuteNonQuery("ip_PlacementBulkCloseOpenEndedUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>Updates the Profile for a record.</summary>
        /// <param name="id">The ID of the record to update.</param>
        /// <param name="profileHtml">The job profile html.</param>
        /// <param name="profile">The job profile.</param>
        /// <param name="modifiedUserId">The ID of the user updating the record.</param>
        /// <param name="isAudited">Whether to audit this action.</param>
        /// <param name="auditComment">Audit comment describing the update i.e. 'Profile updated', etc.</param>
        /// <returns>True if successful else false.</returns>
        public bool UpdateProfile(int id, string profileHtml, string profile, int? modifiedUserId = null, bool isAudited = false, string auditComment = null)
        {
                #region Parameters

                IList<IDataParameter> parameters = new List<IDataParameter>
                {
                    new DataParameter("Id", id, ParameterDirection.Input),
                    new DataParameter("ProfileHtml", profileHtml, ParameterDirection.Input),
                    new DataParameter("Profile", profile, ParameterDirection.Input),
                    new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input)
                };
            #endregion

            // Only the profile text and the modifying user are sent to the procedure.
            return this.ExecuteNonQuery("ip_PlacementProfileUpdate", parameters, CommandType.StoredProcedure);
        }
    }
}
