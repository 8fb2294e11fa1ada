using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Helpers;
using System;
using System.Collections.Generic;
using System.Data;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// CompanyContact DataAccessObject.
    /// </summary>
    public class CompanyContactDao : BaseDataAccessObject<ICompanyContactDto, CompanyContactDto>, ICompanyContactDao
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CompanyContactDao"/> class.
        /// </summary>
        /// <param name="dataProxy">The data proxy.</param>
        /// <param name="userId">The user identifier.</param>
        public CompanyContactDao(IDataProxy dataProxy = null, int? userId = null)
            : base(dataProxy, userId)
        {

        }

        #region CompanyContact Select

        /// <summary>
        /// Selects a single CompanyContact.
        /// </summary>
        /// <param name="id">The id of the CompanyContact.</param>
        /// <param name="isApi">Whether the method is being called via the web API.</param>
        /// <returns>A single CompanyContactSelectDto.</returns>
        public ICompanyContactSelectDto SelectFirst(int id, bool isApi = false)
        {
            // The record id is always sent. The user id is added below depending on isApi.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", id, ParameterDirection.Input)
            };

            // if we are not using the API then we need to see if this record has restricted access
            // this is worked out by adding the user id passed in from the UserContext
            if (!isApi)
            {
                // The UserId parameter is added only for non-API calls. The API path sends no user
                // id, so the procedure gets no user to check the record's restricted access
                // against. Callers must pass isApi correctly to get the intended access behaviour.
                parameters.Add(new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input));
            }

            // ExecuteFirst returns a single DTO from the procedure's result.
            return ExecuteFirst<ICompanyContactSelectDto, CompanyContactSelectDto>("ip_CompanyContactSingleRecordSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Select a DTO meant for data entry.
        /// </summary>
        /// <param name="companyId">The group company id.</param>
        /// <param name="personId">The person id.</param>
        /// <returns>A populated ICompanyContactDataSelectDto.</returns>
        public ICompanyContactDataSelectDto SelectData(int companyId, int? personId = null)
        {
            // A null personId is sent as-is, so the data-entry DTO can be loaded for a new contact
            // that has no person yet.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("CompanyId", companyId, ParameterDirection.Input),
                new DataParameter("PersonId", personId, ParameterDirection.Input)
            };

            return ExecuteFirst<ICompanyContactDataSelectDto, CompanyContactDataSelectDto>("ip_CompanyContactDataSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Select a single item for Record card display.
        /// </summary>
        /// <param name="id">The company contact Id.</param>
        /// <returns>A populated ICompanyContactSelectDto.</returns>
        public ICompanyContactSelectDto SelectRecordCard(int id)
        {
            // No UserId is sent, so unlike SelectFirst this record card read passes no user for an
            // access check.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("ContactId", id, ParameterDirection.Input)
            };

            return ExecuteFirst<ICompanyContactSelectDto, CompanyContactSelectDto>("ip_CompanyContactRecordCardSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects all records for an interview.
        /// </summary>
        /// <param name="interviewId">The interview identifier.</param>
        /// <returns></returns>
        public ICollection<ICompanyContactSelectDto> SelectForInterview(int interviewId)
        {
            // No UserId is sent here either. The interview id alone decides which contacts come
            // back.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("InterviewId", interviewId, ParameterDirection.Input)
            };

            return Execute<ICompanyContactSelectDto, CompanyContactSelectDto>("ip_ContactForInterviewSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Select CompanyContacts for Advanced Find.
        /// </summary>
        /// <param name="searchText">The text to search on.</param>
        /// <param name="includeArchived">Whether to include archived companies.</param>
        /// <param name="associatedUserId">The associated user id of the person who last carried out the adanced find search.</param>
        /// <param name="isAssociatedUserCreator">Whether to include results where the associated user is the creator or not.</param>
        /// <param name="isAssociatedUserOwner">Whether to include results where the associated user is the owner or not.</param>
        /// <param name="includeLeavers">Whether to include previous (left) contacts.</param> 
        /// <returns>An collection of CompanyContactSelectDto items.</returns>
        public ICollection<ICompanyContactSelectDto> SelectAdvancedFind(string searchText, bool includeArchived, int? associatedUserId, bool isAssociatedUserCreator, bool isAssociatedUserOwner, bool includeLeavers)
        {
            // Every advanced-find filter is always sent, including nulls, so the procedure sees
            // the full set of criteria on each call.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("SearchText", searchText, ParameterDirection.Input),
                new DataParameter("IncludeArchived", includeArchived, ParameterDirection.Input),
                new DataParameter("AssociatedUserId", associatedUserId, ParameterDirection.Input),
                new DataParameter("IncludeAssociatedOwnerUser", isAssociatedUserOwner, ParameterDirection.Input),
                new DataParameter("IncludeAssociatedCreatedUser", isAssociatedUserCreator, ParameterDirection.Input),
                new DataParameter("IncludeLeavers", includeLeavers, ParameterDirection.Input),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            return Execute<ICompanyContactSelectDto, CompanyContactSelectDto>("ip_ContactAdvancedFindSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Select all CompanyContactSelectDto items or optionally for a company.
        /// </summary>
        /// <param name="contactIds">To limit the results to an Id list.</param>
        /// <param name="companyId">The company id.</param>
        /// <param name="includeArchived">Whether to include archived company contacts.</param>
        /// <param name="ownerUserId">To filter by record owner.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="personId">To limit the results to a person.</param>
        /// <param name="auditSinceDateTime">To limit to contacts with auidts (at any level of linkage) since this date.</param>
        /// <returns>A collection of CompanyContactSelectDto items.</returns>
        public ICollection<ICompanyContactSelectDto> Select(int? companyId, bool includeArchived, int? ownerUserId, int? userId, int? personId, string contactIds, bool includeGroup = true, DateTime? auditSinceDateTime = null)
        {
            // UserId is always taken from the signed-in user through StaticUserProxy, so results
            // are limited by that user's record access.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("CompanyId", companyId, ParameterDirection.Input),
                new DataParameter("IncludeArchived", includeArchived, ParameterDirection.Input),
                new DataParameter("OwnerUserId", ownerUserId, ParameterDirection.Input),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("PersonId", personId, ParameterDirection.Input),
                new DataParameter("Ids", contactIds, ParameterDirection.Input),
                new DataParameter("IncludeGroup", includeGroup, ParameterDirection.Input),
                new DataParameter("AuditSinceDateTime", auditSinceDateTime, ParameterDirection.Input)
            };

            return Execute<ICompanyContactSelectDto, CompanyContactSelectDto>("ip_CompanyContactSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Select all CompanyContactSelectDtos for a company with optional inclusion of inactive contacts.
        /// </summary>
        /// <param name="companyId">The company id.</param>
        /// <param name="includeInactive">Whether to include inactive contacts.</param>
        /// <returns>A collection of CompanyContactSelectDto items.</returns>
        public ICollection<ICompanyContactSelectDto> SelectForCompany(int companyId, bool includeInactive)
        {
            // includeInactive is passed straight through, and the signed-in user limits which
            // contacts are visible.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("CompanyId", companyId, ParameterDirection.Input),
                new DataParameter("IncludeInactive", includeInactive, ParameterDirection.Input),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            return Execute<ICompanyContactSelectDto, CompanyContactSelectDto>("ip_CompanyContactForCompanySelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Select all CompanyContactSelectDtos only basic attributes. You must supply either a comma separated list of ids or a company id or a person id.
        /// </summary>
        public ICollection<ICompanyContactSelectDto> SelectBasic(string idList, int? personId, int? companyId, bool includeGroupCompanyContacts = true, bool includeArchived = false, string includeContactIds = null, int? overrideAccessToContactId = null)
        {
            // At least one of IdList, CompanyId or PersonId should be set, as the summary
            // requires. This method does not check it, and a call with all three null goes to the
            // procedure unchanged.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("IdList", idList, ParameterDirection.Input),
                new DataParameter("CompanyId", companyId, ParameterDirection.Input),
                new DataParameter("PersonId", personId, ParameterDirection.Input),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("IncludeArchived", includeArchived, ParameterDirection.Input),
                new DataParameter("IncludeContactIds", includeContactIds, ParameterDirection.Input),
                new DataParameter("IncludeGroupCompanyContacts", includeGroupCompanyContacts, ParameterDirection.Input),
                new DataParameter("OverrideAccessToContactId", overrideAccessToContactId, ParameterDirection.Input)
            };

            return Execute<ICompanyContactSelectDto, CompanyContactSelectDto>("ip_CompanyContactBasicSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Select all CompanyContactSelectDtos for specified criteria.
        /// </summary>
        public ICollection<ICompanyContactSelectDto> SelectActive(int userId, bool hasActivePlacements, bool hasActiveInterviews, bool hasActiveSubmissions, bool hasActiveJobs)
        {
            // Unlike most selects here, the user id comes from the caller and not from
            // StaticUserProxy. This lets the active-work query run for a user other than the
            // signed-in one.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("hasActivePlacements", hasActivePlacements, ParameterDirection.Input),
                new DataParameter("hasActiveInterviews", hasActiveInterviews, ParameterDirection.Input),
                new DataParameter("hasActiveSubmissions", hasActiveSubmissions, ParameterDirection.Input),
                new DataParameter("hasActiveJobs", hasActiveJobs, ParameterDirection.Input),
                new DataParameter("UserId", userId, ParameterDirection.Input)
            };

            return Execute<ICompanyContactSelectDto, CompanyContactSelectDto>("ip_CompanyContactActiveSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects the statistics for CompanyContact.
        /// </summary>
        /// <param name="contactId">The contact id.</param>
        /// <param name="currencyId">The id of the currency for financial amounts to return this data in.</param>
        /// <returns>An Dto with statistics information.</returns>
        public ICompanyContactRecordStatistics SelectStatistics(int contactId, int currencyId)
        {
            // Financial figures in the statistics are returned in the given currency, so the
            // caller must supply a valid currency id.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("CompanyContactId", contactId, ParameterDirection.Input),
                new DataParameter("CurrencyId", currencyId, ParameterDirection.Input)
            };

            return ExecuteFirst<ICompanyContactRecordStatistics, CompanyContactRecordStatistics>("ip_CompanyContactRecordStatisticsSelect", parameters, CommandType.StoredProcedure);
        }

        #endregion

        #region CompanyContact Update and Inserts

        /// <summary>
        /// Insert data into the Database from the passed Dto instance and sets the Dto Id.
        /// </summary>
        /// <param name="dto">The Dto instance to be inserted.</param>
        /// <returns>Whether Insert succeeded.</returns>
        public override bool Insert(ICompanyContactDto dto)
        {
            // Insert sends ShortCommentType, ProfileHtml and IsTopLevel, which Update does not. A
            // contact's initial values for these come from the dto at creation.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("PersonId", dto.PersonId, ParameterDirection.Input),
                new DataParameter("CompanyId", dto.CompanyId, ParameterDirection.Input),
                new DataParameter("WorkingForCompanyContactId", dto.WorkingForCompanyContactId, ParameterDirection.Input),
                new DataParameter("StartDate", dto.StartDate, ParameterDirection.Input),
                new DataParameter("EndDate", dto.EndDate, ParameterDirection.Input),
                new DataParameter("JobTitle", dto.JobTitle, ParameterDirection.Input),
                new DataParameter("ShortComment", dto.ShortComment, ParameterDirection.Input),
                new DataParameter("ShortCommentType", dto.ShortCommentType, ParameterDirection.Input),
                new DataParameter("Profile", dto.Profile, ParameterDirection.Input),
                new DataParameter("PreferredCommunicationMethod", dto.PreferredCommunicationMethod, ParameterDirection.Input),
                new DataParameter("AccessUserGroupId", dto.AccessUserGroupId, ParameterDirection.Input),
                new DataParameter("CompanyDepartmentId", dto.CompanyDepartmentId, ParameterDirection.Input),
                new DataParameter("PreviousCompanyContactId", dto.PreviousCompanyContactId, ParameterDirection.Input),
                new DataParameter("IsInvoiceContact", dto.IsInvoiceContact, ParameterDirection.Input),
                new DataParameter("ContactLevel", dto.ContactLevel, ParameterDirection.Input),
                new DataParameter("StatusListItemId", dto.StatusListItemId, ParameterDirection.Input),
                new DataParameter("IsHiringManager", dto.IsHiringManager, ParameterDirection.Input),
                new DataParameter("ProfileHtml", dto.ProfileHtml, ParameterDirection.Input),
                new DataParameter("MaximumNumberOfCvsToSend", dto.MaximumNumberOfCvsToSend, ParameterDirection.Input),
                new DataParameter("AssociatedPlacementId", dto.AssociatedPlacementId, ParameterDirection.Input),
                new DataParameter("DefaultJobWorkType", dto.DefaultJobWorkType, ParameterDirection.Input),
                new DataParameter("IsTopLevel", dto.IsTopLevel, ParameterDirection.Input)
            };

            // The new Id from the insert procedure is written straight back onto the caller's dto,
            // so the same instance can be used for follow-up calls without a fresh read.
            dto.Id = ExecuteScalar<int>("ip_CompanyContactInsert", parameters, CommandType.StoredProcedure);

            // Success means the procedure returned a positive id. A zero or negative scalar is
            // reported as failure, and that value is still left in dto.Id.
            return dto.Id > 0;
        }

        /// <summary>
        /// Update the Database from the passed Dto.
        /// </summary>
        /// <param name="dto">The Dto instance with data to be Updated.</param>
        /// <returns>Whether Update succeeded.</returns>
        public override bool Update(ICompanyContactDto dto)
        {
            // Update does not send ShortCommentType, ProfileHtml or IsTopLevel. These are changed
            // through UpdateShortComment, UpdateProfile and UpdateWorkingFor, so a full Update
            // leaves them as they are in the database.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("PersonId", dto.PersonId, ParameterDirection.Input),
                new DataParameter("CompanyId", dto.CompanyId, ParameterDirection.Input),
                new DataParameter("WorkingForCompanyContactId", dto.WorkingForCompanyContactId, ParameterDirection.Input),
                new DataParameter("JobTitle", dto.JobTitle, ParameterDirection.Input),
                new DataParameter("StartDate", dto.StartDate, ParameterDirection.Input),
                new DataParameter("EndDate", dto.EndDate, ParameterDirection.Input),
                new DataParameter("ShortComment", dto.ShortComment, ParameterDirection.Input),
                new DataParameter("Profile", dto.Profile, ParameterDirection.Input),
                new DataParameter("PreferredCommunicationMethod", dto.PreferredCommunicationMethod, ParameterDirection.Input),
                new DataParameter("AccessUserGroupId", dto.AccessUserGroupId, ParameterDirection.Input),
                new DataParameter("CompanyDepartmentId", dto.CompanyDepartmentId, ParameterDirection.Input),
                new DataParameter("PreviousCompanyContactId", dto.PreviousCompanyContactId, ParameterDirection.Input),
                new DataParameter("IsInvoiceContact", dto.IsInvoiceContact, ParameterDirection.Input),
                new DataParameter("ContactLevel", dto.ContactLevel, ParameterDirection.Input),
                new DataParameter("StatusListItemId", dto.StatusListItemId, ParameterDirection.Input),
                new DataParameter("IsHiringManager", dto.IsHiringManager, ParameterDirection.Input),
                new DataParameter("MaximumNumberOfCvsToSend", dto.MaximumNumberOfCvsToSend, ParameterDirection.Input),
                new DataParameter("AssociatedPlacementId", dto.AssociatedPlacementId, ParameterDirection.Input),
                new DataParameter("DefaultJobWorkType", dto.DefaultJobWorkType, ParameterDirection.Input)
            };

            // Returns the ExecuteNonQuery result from the base class.
            return ExecuteNonQuery("ip_CompanyContactUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the profile.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="profileHtml">The profile HTML.</param>
        /// <param name="profile">The profile.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns></returns>
        public bool UpdateProfile(int id, string profileHtml, string profile, int? modifiedUserId = null, bool isAudited = false, string auditComment = null)
        {
            // isAudited and auditComment are not sent to the profile procedure. Only the id, both
            // profile forms and the modifying user are passed.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", id, ParameterDirection.Input),
                new DataParameter("ProfileHtml", profileHtml, ParameterDirection.Input),
                new DataParameter("Profile", profile, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_CompanyContactProfileUpdate", parameters, CommandType.StoredProcedure);
        }
        /// <summary>
        /// Updates the additional information.
        /// </summary>
        /// <param name="id">The company conatct identifier.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="contactLevel">The contact level.</param>
        /// <param name="maximumNumberOfCvsToSend">The maximum numberOf cvs to send.</param>
        /// <param name="preferredCommunicationMethod">The preferred communication method.</param>
        /// <param name="accessUserGroupId">The access user group identifier.</param>
        /// <param name="defaultJobWorkType">Default job work type</param>
        /// <returns></returns>
        public bool CompanyContactAdditionalInfoUpdate(int id, int modifiedUserId, byte contactLevel, int? maximumNumberOfCvsToSend, byte? preferredCommunicationMethod, int? accessUserGroupId, byte? defaultJobWorkType)
        {
            // These settings are written together in one call, so any nullable value passed as
            // null is sent as null and not left unchanged.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", id, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("ContactLevel", contactLevel, ParameterDirection.Input),
                new DataParameter("MaximumNumberOfCvsToSend", maximumNumberOfCvsToSend, ParameterDirection.Input),
                new DataParameter("PreferredCommunicationMethod", preferredCommunicationMethod, ParameterDirection.Input),
                new DataParameter("AccessUserGroupId", accessUserGroupId, ParameterDirection.Input),
                new DataParameter("DefaultJobWorkType", defaultJobWorkType, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_CompanyContactAdditionalInfoUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the start date.
        /// </summary>
        /// <param name="contactId">The contact identifier.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="startDate">The start date.</param>
        /// <returns></returns>
        public bool UpdateStartDate(int contactId, int modifiedUserId, DateTime? startDate)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", contactId, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("StartDate", startDate, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_CompanyContactStartDateUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the maximum number of CVs to send.
        /// </summary>
        /// <param name="contactId">The contact identifier.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="maxCvs">The maximum CVs.</param>
        /// <returns></returns>
        public bool UpdateMaxCvsToSend(int contactId, int modifiedUserId, int? maxCvs)
        {
            // The procedure parameter is named "maxCvs", not MaximumNumberOfCvsToSend as in Insert
            // and Update. Null is sent through unchanged.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", contactId, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("maxCvs", maxCvs, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_CompanyContactMaxCvsToSendUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Moves a contact and its associated data to a new company.
        /// </summary>
        /// <param name="userId">The user performing the move</param>
        /// <param name="contactId">The id of the contact</param>
        /// <param name="newCompanyId">The id of the new company</param>
        /// <param name="jobTitle">The job title to assign to the record in the new company</param>
        /// <param name="startDate">The start date of the contact in the new company</param>
        /// <param name="previousEndDate">The end date to set the current company connection to</param>
        /// <param name="accessUserGroupId">The new user group to which to move the contact</param>
        /// <param name="contactLevel">The contact level in the new company</param>
        /// <param name="isHiringManager">Makes the record a hiring manager in the new company</param>
        /// <param name="statusListItemId">The status of the contact in the new company</param>
        /// <param name="companyDepartmentId">The department of the contact in the new company</param>
        /// <returns></returns>
        public int MoveContact(int userId, int contactId, int newCompanyId, string jobTitle, DateTime? startDate, DateTime? previousEndDate, int? accessUserGroupId, byte contactLevel, bool isHiringManager, int? statusListItemId, int? companyDepartmentId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("UserId", userId, ParameterDirection.Input),
                new DataParameter("ContactId", contactId, ParameterDirection.Input),
                new DataParameter("NewCompanyId", newCompanyId, ParameterDirection.Input),
                new DataParameter("JobTitle", jobTitle, ParameterDirection.Input),
                new DataParameter("StartDate", startDate, ParameterDirection.Input),
                new DataParameter("PreviousEndDate", previousEndDate, ParameterDirection.Input),
                new DataParameter("AccessUserGroupId", accessUserGroupId, ParameterDirection.Input),
                new DataParameter("ContactLevel", contactLevel, ParameterDirection.Input),
                new DataParameter("IsHiringManager", isHiringManager, ParameterDirection.Input),
                new DataParameter("StatusListItemId", statusListItemId, ParameterDirection.Input),
                new DataParameter("CompanyDepartmentId", companyDepartmentId, ParameterDirection.Input)
            };

            // Returns the scalar from the move procedure as an int. The old connection's end date
            // and the new company's fields are sent in this single call.
            return ExecuteScalar<int>("ip_CompanyContactMoveInsert", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates CompanyContact EndDate and ModifiedUser.
        /// </summary>
        /// <param name="companyContactId">Id of the CompanyContact to update.</param>
        /// <param name="endDate">Datetime for the End date of this contact.</param>
        /// <param name="modifiedUserId">Id of the User that is making the change.</param>
        /// <returns></returns>
        public bool UpdateCompanyContactEndDate(int companyContactId, DateTime? endDate, int? modifiedUserId)
        {
            // This procedure takes the contact id as "ContactId", where most updates here use
            // "Id". A null endDate is sent as null.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("ContactId", companyContactId, ParameterDirection.Input),
                new DataParameter("EndDate", endDate, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_CompanyContactEndDateUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the status.
        /// </summary>
        /// <param name="contactId">The contact id.</param>
        /// <param name="statusListItemId">The status list item id.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns></returns>
        public bool UpdateStatus(int contactId, int? statusListItemId, int modifiedUserId, bool isAudited = false, string auditComment = null)
        {
            // The audit flag and comment go to the procedure with the new status, so one call both
            // changes the status and decides whether an audit entry is written.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", contactId, ParameterDirection.Input),
                new DataParameter("StatusListItemId", statusListItemId, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("isAudited", isAudited, ParameterDirection.Input),
                new DataParameter("AuditComment", auditComment, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_CompanyContactStatusUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the department.
        /// </summary>
        /// <param name="contactId">The contact id.</param>
        /// <param name="departmentId">The department id.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns></returns>
        public bool UpdateDepartment(int contactId, int? departmentId, int modifiedUserId, bool isAudited = false, string auditComment = null)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", contactId, ParameterDirection.Input),
                new DataParameter("CompanyDepartmentId", departmentId, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("isAudited", isAudited, ParameterDirection.Input),
                new DataParameter("AuditComment", auditComment, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_CompanyContactDepartmentUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the working for.
        /// </summary>
        /// <param name="contactId">The contact id.</param>
        /// <param name="workingForId">The working for id.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="isTopLevel">if set to <c>true</c> [is top level].</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns></returns>
        public bool UpdateWorkingFor(int contactId, int? workingForId, int modifiedUserId, bool isTopLevel, bool isAudited = false, string auditComment = null)
        {
            // IsTopLevel is sent with the new manager id, so a contact's position in the reporting
            // tree is changed in a single call.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", contactId, ParameterDirection.Input),
                new DataParameter("WorkingForCompanyContactId", workingForId, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("IsTopLevel", isTopLevel, ParameterDirection.Input),
                new DataParameter("isAudited", isAudited, ParameterDirection.Input),
                new DataParameter("AuditComment", auditComment, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_CompanyContactWorkingForUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the access group.
        /// </summary>
        /// <param name="contactId">The contact id.</param>
        /// <param name="accessUserGroupId">The access user group id.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns></returns>
        public bool UpdateAccessGroup(int contactId, int? accessUserGroupId, int modifiedUserId, bool isAudited = false, string auditComment = null)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", contactId, ParameterDirection.Input),
                new DataParameter("AccessUserGroupId", accessUserGroupId, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("isAudited", isAudited, ParameterDirection.Input),
                new DataParameter("AuditComment", auditComment, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_CompanyContactAccessGroupUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the company contact details.
        /// </summary>
        /// <param name="contactId">The contact id.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="jobTitle">The job title.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="shortComment">The short comment.</param>
        /// <param name="preferredCommunicationMethod">The preferred communication method.</param>
        /// <param name="isInvoiceContact">if set to <c>true</c> [is invoice contact].</param>
        /// <param name="contactLevel">The contact level.</param>
        /// <param name="isHiringManager">if set to <c>true</c> [is hiring manager].</param>
        /// <returns></returns>
        public bool UpdateDetails(int contactId, int modifiedUserId, string jobTitle, DateTime? startDate, DateTime? endDate, string shortComment, byte preferredCommunicationMethod, bool isInvoiceContact, byte contactLevel, bool isHiringManager)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", contactId, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("JobTitle", jobTitle, ParameterDirection.Input),
                new DataParameter("StartDate", startDate, ParameterDirection.Input),
                new DataParameter("EndDate", endDate, ParameterDirection.Input),
                new DataParameter("ShortComment", shortComment, ParameterDirection.Input),
                new DataParameter("PreferredCommunicationMethod", preferredCommunicationMethod, ParameterDirection.Input),
                new DataParameter("IsInvoiceContact", isInvoiceContact, ParameterDirection.Input),
                new DataParameter("ContactLevel", contactLevel, ParameterDirection.Input),
                new DataParameter("IsHiringManager", isHiringManager, ParameterDirection.Input),
                new DataParameter("IsAudited", false, ParameterDirection.Input),
                new DataParameter("AuditComment", null, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_CompanyContactDetailUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the marketing exclusion.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="excludeCvMarketing">Whether to exclude this person from CV Marketing.</param>
        /// <param name="modifiedUserId">The modified user id.</param>
        /// <returns></returns>
        public bool UpdateMarketingExclusion(int id, bool excludeCvMarketing, int modifiedUserId)
        {
            // Only the CV marketing exclusion is changed here. The email, letter and SMS
            // exclusions are left untouched.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", id, ParameterDirection.Input),
                new DataParameter("excludeCvMarketing", excludeCvMarketing, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_CompanyContactExcludeCvMarketingUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the short comment.
        /// </summary>
        /// <param name="contactId">The contact id.</param>
        /// <param name="shortComment">The short comment.</param>
        /// <param name="shortCommentType">The short comment type.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <returns></returns>
        public bool UpdateShortComment(int contactId, string shortComment, byte shortCommentType, int modifiedUserId)
        {
            // The comment text and its type are sent together so the two stay consistent.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", contactId, ParameterDirection.Input),
                new DataParameter("ShortComment", shortComment, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("ShortCommentType", shortCommentType, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_CompanyContactShortCommentUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates if a contact is a hiring manager.
        /// </summary>
        /// <param name="contactId">The contact id.</param>
        /// <param name="isHiringManager">Whether the contact is a hiring manager.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <returns></returns>
        public bool UpdateIsHiringManager(int contactId, bool isHiringManager, int modifiedUserId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", contactId, ParameterDirection.Input),
                new DataParameter("IsHiringManager", isHiringManager, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_CompanyContactIsHiringManagerUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates if a contact is the invoice contact.
        /// </summary>
        /// <param name="contactId">The contact id.</param>
        /// <param name="isInvoiceContact">Whether the contact is the invoice contact.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <returns></returns>
        public bool UpdateIsInvoiceContact(int contactId, bool isInvoiceContact, int modifiedUserId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", contactId, ParameterDirection.Input),
                new DataParameter("IsInvoiceContact", isInvoiceContact, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_CompanyContactIsInvoiceContactUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Replaces the contact as manager.
        /// </summary>
        /// <param name="originalContactId">The original contact identifier.</param>
        /// <param name="replacementContactId">The replacement contact identifier.</param>
        /// <param name="keepOriginalChildren">if set to <c>true</c> [keep original children].</param>
        /// <returns></returns>
        public bool ReplaceContactAsManager(int originalContactId, int replacementContactId, bool keepOriginalChildren)
        {
            // KeepOriginalChildren is passed through to decide whether the original contact's
            // reports stay with it or move to the replacement.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("OriginalContactId", originalContactId, ParameterDirection.Input),
                new DataParameter("ReplacementContactId", replacementContactId, ParameterDirection.Input),
                new DataParameter("KeepOriginalChildren", keepOriginalChildren, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_CompanyContactReplaceManagerUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the contact level.
        /// </summary>
        /// <param name="contactId">The contact id.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="contactLevel">The contact level.</param>
        /// <returns></returns>
        public bool UpdateContactLevel(int contactId, int modifiedUserId, byte contactLevel)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", contactId, ParameterDirection.Input),
                new DataParameter("ContactLevel", contactLevel, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_CompanyContactLevelUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Updates the marketing preferences for all contacts within a company.
        /// </summary>
        /// <param name="companyId">The company id.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="applyEmail">Whether to apply email marketing status to contacts.</param>
        /// <param name="applyLetter">Whether to apply letter marketing status to contacts.</param>
        /// <param name="applySms">Whether to apply Sms marketing status to contacts.</param>
        /// <param name="applyCvMarketing">Whether to apply CV marketing status to contacts.</param>
        /// <returns></returns>
        public bool UpdateContactMarketingPreferencesFromCompany(int companyId, int modifiedUserId, bool applyEmail, bool applyLetter, bool applySms, bool applyCvMarketing)
        {
            // This updates every contact of the company in one call. Each Apply flag chooses which
            // marketing channel is copied from the company.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("CompanyId", companyId, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("ApplyEmail", applyEmail, ParameterDirection.Input),
                new DataParameter("ApplyLetter", applyLetter, ParameterDirection.Input),
                new DataParameter("ApplySms", applySms, ParameterDirection.Input),
                new DataParameter("ApplyCvMarketing", applyCvMarketing, ParameterDirection.Input),
            };

            return ExecuteNonQuery("ip_CompanyContactMarketingPreferencesFromCompanyUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Delete the record from the Database.
        /// </summary>
        /// <param name="dto">The Dto instance of the record to be deleted.</param>
        /// <returns>Whether Delete succeeded.</returns>
        public override bool Delete(ICompanyContactDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("UserId", CurrentUserId, ParameterDirection.Input)
            };

            // Returns the ExecuteNonQuery result from the base class.
            return ExecuteNonQuery("ip_CompanyContactDelete", parameters, CommandType.StoredProcedure);
        }

        #endregion

        #region CompanyContact Other Actions

        /// <summary>
        /// Updates the record status.
        /// </summary>
        /// <param name="id">The contact id.</param>
        /// <param name="status">The status.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns></returns>
        public bool UpdateRecordStatus(int id, byte status, int modifiedUserId, string auditComment)
        {
            // The status is a byte code and is sent with the audit comment, so the status change
            // and its audit note are stored together.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("Id", id, ParameterDirection.Input),
                new DataParameter("RecordStatus", status, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("AuditComment", auditComment, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_CompanyContactRecordStatusUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Super Insert Method.
        /// </summary>
        /// <returns>The id number of the record.</returns>
        public int SuperInsert(int createdUserId, DateTime? createdDateTime, int? modifiedUserId, DateTime? modifiedDateTime, int? personId, string title, string firstName, string middleName, string lastName, string knownAs, int? genderListItemId, int? birthDay, int? birthMonth, int? birthYear, int companyId, int? workingForCompanyContactId, string jobTitle, DateTime? startDate, DateTime? endDate, string shortComment, byte shortCommentType, string profile, string profileHtml, byte preferredCommunicationMethod, int? accessUserGroupId, int? companyDepartmentId, int? previousCompanyContactId, bool excludeLetter, bool excludeEmail, bool excludeSms, bool excludeCvMarketing, bool isInvoiceContact, byte contactLevel, int? statusListItemId, bool isHiringManager, int? maximumNumberOfCvsToSend, int? associatedPlacementId, byte? defaultJobWorkType, byte documentEncryptionVersion, byte documentCompressionVersion, string recordGroupIdList, string jobFunctionIdList, int? primaryAddressId, string keywordRecordLinkXmlData, string customFieldXmlData, string addressLinkXmlData, string communicationXmlData, string recordSourceXmlData, string recordOwnerXmlData, string documentXmlData, string marketingPreferenceXmlData)
        {
            // Person, contact and linked data are all sent in one call. The link collections
            // travel as XML strings and the id lists as delimited strings, so their formats must
            // match what the procedure parses.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("CreatedUserId", createdUserId, ParameterDirection.Input),
                new DataParameter("CreatedDateTime", createdDateTime, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("ModifiedDateTime", modifiedDateTime, ParameterDirection.Input),
                new DataParameter("PersonId", personId, ParameterDirection.Input),
                new DataParameter("Title", title, ParameterDirection.Input),
                new DataParameter("FirstName", firstName, ParameterDirection.Input),
                new DataParameter("MiddleName", middleName, ParameterDirection.Input),
                new DataParameter("LastName", lastName, ParameterDirection.Input),
                new DataParameter("KnownAs", knownAs, ParameterDirection.Input),
                new DataParameter("GenderListItemId", genderListItemId, ParameterDirection.Input),
                new DataParameter("BirthDay", birthDay, ParameterDirection.Input),
                new DataParameter("BirthMonth", birthMonth, ParameterDirection.Input),
                new DataParameter("BirthYear", birthYear, ParameterDirection.Input),
                new DataParameter("CompanyId", companyId, ParameterDirection.Input),
                new DataParameter("WorkingForCompanyContactId", workingForCompanyContactId, ParameterDirection.Input),
                new DataParameter("JobTitle", jobTitle, ParameterDirection.Input),
                new DataParameter("StartDate", startDate, ParameterDirection.Input),
                new DataParameter("EndDate", endDate, ParameterDirection.Input),
                new DataParameter("ShortComment", shortComment, ParameterDirection.Input),
                new DataParameter("ShortCommentType", shortCommentType, ParameterDirection.Input),
                new DataParameter("Profile", profile, ParameterDirection.Input),
                new DataParameter("ProfileHtml", profileHtml, ParameterDirection.Input),
                new DataParameter("PreferredCommunicationMethod", preferredCommunicationMethod, ParameterDirection.Input),
                new DataParameter("AccessUserGroupId", accessUserGroupId, ParameterDirection.Input),
                new DataParameter("CompanyDepartmentId", companyDepartmentId, ParameterDirection.Input),
                new DataParameter("PreviousCompanyContactId", previousCompanyContactId, ParameterDirection.Input),
                new DataParameter("ExcludeLetter", excludeLetter, ParameterDirection.Input),
                new DataParameter("ExcludeEmail", excludeEmail, ParameterDirection.Input),
                new DataParameter("ExcludeSms", excludeSms, ParameterDirection.Input),
                new DataParameter("ExcludeCvMarketing", excludeCvMarketing, ParameterDirection.Input),
                new DataParameter("IsInvoiceContact", isInvoiceContact, ParameterDirection.Input),
                new DataParameter("ContactLevel", contactLevel, ParameterDirection.Input),
                new DataParameter("StatusListItemId", statusListItemId, ParameterDirection.Input),
                new DataParameter("IsHiringManager", isHiringManager, ParameterDirection.Input),
                new DataParameter("MaximumNumberOfCvsToSend", maximumNumberOfCvsToSend, ParameterDirection.Input),
                new DataParameter("AssociatedPlacementId", associatedPlacementId, ParameterDirection.Input),
                new DataParameter("DefaultJobWorkType", defaultJobWorkType, ParameterDirection.Input),
                new DataParameter("DocumentEncryptionVersion", documentEncryptionVersion, ParameterDirection.Input),
                new DataParameter("DocumentCompressionVersion", documentCompressionVersion, ParameterDirection.Input),
                new DataParameter("RecordGroupIdList", recordGroupIdList, ParameterDirection.Input),
                new DataParameter("JobFunctionIdList", jobFunctionIdList, ParameterDirection.Input),
                new DataParameter("PrimaryAddressId", primaryAddressId, ParameterDirection.Input),
                new DataParameter("KeywordRecordLinkXmlData", keywordRecordLinkXmlData, ParameterDirection.Input),
                new DataParameter("CustomFieldXmlData", customFieldXmlData, ParameterDirection.Input),
                new DataParameter("AddressLinkXmlData", addressLinkXmlData, ParameterDirection.Input),
                new DataParameter("CommunicationXmlData", communicationXmlData, ParameterDirection.Input),
                new DataParameter("RecordSourceXmlData", recordSourceXmlData, ParameterDirection.Input),
                new DataParameter("RecordOwnerXmlData", recordOwnerXmlData, ParameterDirection.Input),
                new DataParameter("DocumentXmlData", documentXmlData, ParameterDirection.Input),
                new DataParameter("MarketingPreferencesXmlData", marketingPreferenceXmlData, ParameterDirection.Input)
            };

            // Returns the id produced by the super insert procedure. No dto is updated here.
            return ExecuteScalar<int>("ip_CompanyContactSuperInsert", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects all CompanyContactSelectDtos within the desired window sorted by most recently modified first.
        /// </summary>
        public ICollection<ICompanyContactSelectDto> SelectLastModifiedFrom(DateTime lastModifiedFromDateTime, int startRow, int endRow)
        {
            // StartRow and EndRow set an inclusive-looking window over rows sorted by most recent
            // change. Paging callers advance both bounds together, for example 1–100 and then
            // 101–200.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("LastModifiedFromDateTime", lastModifiedFromDateTime, ParameterDirection.Input),
                new DataParameter("StartRow", startRow, ParameterDirection.Input),
                new DataParameter("EndRow", endRow, ParameterDirection.Input),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            return Execute<ICompanyContactSelectDto, CompanyContactSelectDto>("ip_CompanyContactLastModifiedFromSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects the by person identifier.
        /// </summary>
        /// <param name="personId">The person identifier.</param>
        /// <returns></returns>
        public ICollection<ICompanyContactSelectDto> SelectByPersonId(int personId)
        {
            // The signed-in user's id limits which of the person's contact records are returned.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("PersonId", personId, ParameterDirection.Input),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            return Execute<ICompanyContactSelectDto, CompanyContactSelectDto>("ip_CompanyContactByPersonIdSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects CompanyContact items for the Web API based on the supplied criteria values.
        /// </summary>
        /// <param name="createdFromDateTime">The created from date time.</param>
        /// <param name="createdToDateTime">The created to date time.</param>
        /// <param name="modifiedFromDateTime">The modified from date time.</param>
        /// <param name="modifiedToDateTime">The modified to date time.</param>
        /// <param name="createdUserIdList">The created user id list.</param>
        /// <param name="statusIdList">The status id list.</param>
        /// <param name="companyIdList">The company id list.</param>
        /// <param name="isAgency">if set to <c>true</c> [is agency].</param>
        /// <param name="isCustomer">if set to <c>true</c> [is customer].</param>
        /// <param name="isUmbrella">if set to <c>true</c> [is umbrella].</param>
        /// <param name="isSupplier">if set to <c>true</c> [is supplier].</param>
        /// <param name="isCompetitor">if set to <c>true</c> [is competitor].</param>
        /// <param name="includeArchived">if set to <c>true</c> [include archived].</param>
        /// <param name="includeEnded">if set to <c>true</c> [include ended].</param>
        /// <param name="startRow">The start row.</param>
        /// <param name="endRow">The end row.</param>
        /// <returns></returns>
        public ICollection<ICompanyContactSelectDto> ApiFromCriteriaSelect(DateTime? createdFromDateTime = null, DateTime? createdToDateTime = null, DateTime? modifiedFromDateTime = null, DateTime? modifiedToDateTime = null, string createdUserIdList = null, string statusIdList = null, string companyIdList = null, bool? isAgency = true, bool? isCustomer = false, bool? isUmbrella = false, bool? isSupplier = false, bool? isCompetitor = false, bool? includeArchived = false, bool? includeEnded = false, int? startRow = null, int? endRow = null)
        {
            // The flag defaults are isAgency true and the other company types false, so a call
            // with no arguments asks only for contacts at agency companies.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("CreatedFromDateTime", createdFromDateTime, ParameterDirection.Input),
                new DataParameter("CreatedToDateTime", createdToDateTime, ParameterDirection.Input),
                new DataParameter("modifiedFromDateTime", modifiedFromDateTime, ParameterDirection.Input),
                new DataParameter("modifiedToDateTime", modifiedToDateTime, ParameterDirection.Input),
                new DataParameter("createdUserIdList", createdUserIdList, ParameterDirection.Input),
                new DataParameter("StatusIdList", statusIdList, ParameterDirection.Input),
                new DataParameter("CompanyIdList", companyIdList, ParameterDirection.Input),
                new DataParameter("IsAgency", isAgency, ParameterDirection.Input),
                new DataParameter("IsCustomer", isCustomer, ParameterDirection.Input),
                new DataParameter("IsUmbrella", isUmbrella, ParameterDirection.Input),
                new DataParameter("IsSupplier", isSupplier, ParameterDirection.Input),
                new DataParameter("IsCompetitor", isCompetitor, ParameterDirection.Input),
                new DataParameter("IncludeArchived", includeArchived, ParameterDirection.Input),
                new DataParameter("IncludeEnded", includeEnded, ParameterDirection.Input),
                new DataParameter("StartRow", startRow, ParameterDirection.Input),
                new DataParameter("EndRow", endRow, ParameterDirection.Input)
            };

            return Execute<ICompanyContactSelectDto, CompanyContactSelectDto>("api_CompanyContactFromCriteriaSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects all contact records for a company limited to name, record status and id. Including if they are archived. Used for company to contact updates.
        /// </summary>
        public ICollection<ICompanyContactSelectDto> SelectContactRecordStatusesForCompanyId(int companyId)
        {
            // No UserId is sent, so every contact of the company is returned, including archived
            // ones, regardless of the current user's access.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("CompanyId", companyId, ParameterDirection.Input)
            };

            return Execute<ICompanyContactSelectDto, CompanyContactSelectDto>("ip_CompanyContactRecordStatusSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Gets the duplicate select parameters.
        /// </summary>
        /// <param name="firstName">The first name.</param>
        /// <param name="lastName">The last name.</param>
        /// <param name="telephone">The telephone.</param>
        /// <param name="webAddress">The web address.</param>
        /// <param name="emailAddress">The email address.</param>
        /// <returns>A list of all the parameters needed for the Duplicate Select commands</returns>
        private IList<IDataParameter> GetDuplicateSelectParameters(string firstName, string lastName, string telephone, string webAddress, string emailAddress)
        {
            // Telephone, web address and email are run through the SearchHelper cleaners before
            // the duplicate check, so they are compared in the cleaned search form. First and last
            // names are passed exactly as supplied.
            IList<IDataParameter> parameters = new List<IDataParameter>()
            {
                new DataParameter("FirstName", firstName, ParameterDirection.Input),
                new DataParameter("LastName", lastName, ParameterDirection.Input),
                new DataParameter("Telephone", SearchHelper.GetCleanSearchPhoneNumberText(telephone, true), ParameterDirection.Input),
                new DataParameter("WebAddress", SearchHelper.GetCleanSearchWebAddressText(webAddress), ParameterDirection.Input),
                new DataParameter("EmailAddress", SearchHelper.GetCleanSearchEmailText(emailAddress, true), ParameterDirection.Input),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            // The same list serves every duplicate select command, so a parameter added here is
            // sent to all of them.
            return parameters;
        }

        #endregion
    }
}
