using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects
{
    public interface ICompanyContactDao : IBaseDataAccessObject<ICompanyContactDto>
    {
        /// <summary>
        /// Selects a single CompanyContact.
        /// </summary>
        /// <param name="id">The id of the CompanyContact.</param>
        /// <param name="isApi">Whether the method is being called via the web API.</param>
        /// <returns>A single CompanyContactSelectDto.</returns>
        ICompanyContactSelectDto SelectFirst(int id, bool isApi = false);
        /// <summary>
        /// Select a DTO meant for data entry.
        /// </summary>
        /// <param name="companyId">The group company id.</param>
        /// <param name="personId">The person id.</param>
        /// <returns>A populated ICompanyContactDataSelectDto.</returns>
        ICompanyContactDataSelectDto SelectData(int companyId, int? personId = null);
        /// <summary>
        /// Select a single item for Record card display.
        /// </summary>
        /// <param name="id">The company contact Id.</param>
        /// <returns>A populated ICompanyContactSelectDto.</returns>
        ICompanyContactSelectDto SelectRecordCard(int id);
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
        ICollection<ICompanyContactSelectDto> SelectAdvancedFind(string searchText, bool includeArchived, int? associatedUserId, bool isAssociatedUserCreator, bool isAssociatedUserOwner, bool includeLeavers);
        /// <summary>
        /// Select all CompanyContactSelectDtos for a company with optional inclusion of inactive contacts.
        /// </summary>
        /// <param name="companyId">The company id.</param>
        /// <param name="includeInactive">Whether to include inactive contacts.</param>
        /// <returns>A collection of CompanyContactSelectDto items.</returns>
        ICollection<ICompanyContactSelectDto> SelectForCompany(int companyId, bool includeInactive);
        /// <summary>
        /// Select all CompanyContactSelectDtos only basic attributes. You must supply either a comma separated list of ids or a company id or a person id.
        /// </summary>
        ICollection<ICompanyContactSelectDto> SelectBasic(string idList, int? personId, int? companyId, bool includeGroupCompanyContacts = true, bool includeArchived = false, string includeContactIds = null, int? overrideAccessToContactId = null);
        /// <summary>
        /// Select all CompanyContactSelectDtos for specified criteria.
        /// </summary>
        ICollection<ICompanyContactSelectDto> SelectActive(int userId, bool hasActivePlacements, bool hasActiveInterviews, bool hasActiveSubmissions, bool hasActiveJobs);
        /// <summary>
        /// Selects the statistics for CompanyContact.
        /// </summary>
        /// <param name="contactId">The contact id.</param>
        /// <param name="currencyId">The id of the currency for financial amounts to return this data in.</param>
        /// <returns>An Dto with statistics information.</returns>
        ICompanyContactRecordStatistics SelectStatistics(int contactId, int currencyId);
        /// <summary>
        /// Selects the by person identifier.
        /// </summary>
        /// <param name="personId">The person identifier.</param>
        /// <returns></returns>
        ICollection<ICompanyContactSelectDto> SelectByPersonId(int personId);
        /// <summary>
        /// Selects all contact records for a company limited to name, record status and id. Including if they are archived. Used for company to contact updates.
        /// </summary>
        ICollection<ICompanyContactSelectDto> SelectContactRecordStatusesForCompanyId(int companyId);
        /// <summary>
        /// Selects all records for an interview.
        /// </summary>
        /// <param name="interviewId">The interview identifier.</param>
        /// <returns></returns>
        ICollection<ICompanyContactSelectDto> SelectForInterview(int interviewId);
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
        int MoveContact(int userId, int contactId, int newCompanyId, string jobTitle, DateTime? startDate, DateTime? previousEndDate, int? accessUserGroupId, byte contactLevel, bool isHiringManager, int? statusListItemId, int? companyDepartmentId);
        /// <summary>
        /// Updates CompanyContact EndDate and ModifiedUser.
        /// </summary>
        /// <param name="companyContactId">Id of the CompanyContact to update.</param>
        /// <param name="endDate">Datetime for the End date of this contact.</param>
        /// <param name="modifiedUserId">Id of the User that is making the change.</param>
        /// <returns></returns>
        bool UpdateCompanyContactEndDate(int companyContactId, DateTime? endDate, int? modifiedUserId);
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
        bool CompanyContactAdditionalInfoUpdate(int id, int modifiedUserId, byte contactLevel, int? maximumNumberOfCvsToSend, byte? preferredCommunicationMethod, int? accessUserGroupId, byte? defaultJobWorkType);
        /// <summary>
        /// Updates the start date.
        /// </summary>
        /// <param name="contactId">The contact identifier.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="startDate">The start date.</param>
        /// <returns></returns>
        bool UpdateStartDate(int contactId, int modifiedUserId, DateTime? startDate);
        /// <summary>
        /// Updates the maximum number of CVs to send.
        /// </summary>
        /// <param name="contactId">The contact identifier.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="maxCvs">The maximum CVs.</param>
        /// <returns></returns>
        bool UpdateMaxCvsToSend(int contactId, int modifiedUserId, int? maxCvs);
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
        bool UpdateProfile(int id, string profileHtml, string profile, int? modifiedUserId = null, bool isAudited = false, string auditComment = null);
        /// <summary>
        /// Updates the department.
        /// </summary>
        /// <param name="contactId">The contact id.</param>
        /// <param name="departmentId">The department id.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns></returns>
        bool UpdateDepartment(int contactId, int? departmentId, int modifiedUserId, bool isAudited = false, string auditComment = null);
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
        bool UpdateWorkingFor(int contactId, int? workingForId, int modifiedUserId, bool isTopLevel, bool isAudited = false, string auditComment = null);
        /// <summary>
        /// Updates the short comment.
        /// </summary>
        /// <param name="contactId">The contact id.</param>
        /// <param name="shortComment">The short comment.</param>
        /// <param name="shortCommentType">The short comment type.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <returns></returns>
        bool UpdateShortComment(int contactId, string shortComment, byte shortCommentType, int modifiedUserId);
        /// <summary>
        /// Updates if a contact is a hiring manager.
        /// </summary>
        /// <param name="contactId">The contact id.</param>
        /// <param name="isHiringManager">Whether the contact is a hiring manager.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <returns></returns>
        bool UpdateIsHiringManager(int contactId, bool isHiringManager, int modifiedUserId);
        /// <summary>
        /// Updates if a contact is the invoice contact.
        /// </summary>
        /// <param name="contactId">The contact id.</param>
        /// <param name="isInvoiceContact">Whether the contact is the invoice contact.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <returns></returns>
        bool UpdateIsInvoiceContact(int contactId, bool isInvoiceContact, int modifiedUserId);
        /// <summary>
        /// Replaces the contact as manager.
        /// </summary>
        /// <param name="originalContactId">The original contact identifier.</param>
        /// <param name="replacementContactId">The replacement contact identifier.</param>
        /// <param name="keepOriginalChildren">if set to <c>true</c> [keep original children].</param>
        /// <returns></returns>
        bool ReplaceContactAsManager(int originalContactId, int replacementContactId, bool keepOriginalChildren);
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
        bool UpdateDetails(int contactId, int modifiedUserId, string jobTitle, DateTime? startDate, DateTime? endDate, string shortComment, byte preferredCommunicationMethod, bool isInvoiceContact, byte contactLevel, bool isHiringManager);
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
        bool UpdateContactMarketingPreferencesFromCompany(int companyId, int modifiedUserId, bool applyEmail, bool applyLetter, bool applySms, bool applyCvMarketing);
        /// <summary>
        /// Updates the contact level.
        /// </summary>
        /// <param name="contactId">The contact id.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="contactLevel">The contact level.</param>
        /// <returns></returns>
        bool UpdateContactLevel(int contactId, int modifiedUserId, byte contactLevel);
        /// <summary>
        /// Updates the record status.
        /// </summary>
        /// <param name="id">The contact id.</param>
        /// <param name="status">The status.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns></returns>
        bool UpdateRecordStatus(int id, byte status, int modifiedUserId, string auditComment);
        /// <summary>
        /// Super Insert Method.
        /// </summary>
        /// <returns>The id number of the record.</returns>
        int SuperInsert(int createdUserId, DateTime? createdDateTime, int? modifiedUserId, DateTime? modifiedDateTime, int? personId, string title, string firstName, string middleName, string lastName, string knownAs, int? genderListItemId, int? birthDay, int? birthMonth, int? birthYear, int companyId, int? workingForCompanyContactId, string jobTitle, DateTime? startDate, DateTime? endDate, string shortComment, byte shortCommentType, string profile, string profileHtml, byte preferredCommunicationMethod, int? accessUserGroupId, int? companyDepartmentId, int? previousCompanyContactId, bool excludeLetter, bool excludeEmail, bool excludeSms, bool excludeCvMarketing, bool isInvoiceContact, byte contactLevel, int? statusListItemId, bool isHiringManager, int? maximumNumberOfCvsToSend, int? associatedPlacementId, byte? defaultJobWorkType, byte documentEncryptionVersion, byte documentCompressionVersion, string recordGroupIdList, string jobFunctionIdList, int? primaryAddressId, string keywordRecordLinkXmlData, string customFieldXmlData, string addressLinkXmlData, string communicationXmlData, string recordSourceXmlData, string recordOwnerXmlData, string documentXmlData, string marketingPreferenceXmlData);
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
        ICollection<ICompanyContactSelectDto> ApiFromCriteriaSelect(DateTime? createdFromDateTime = null, DateTime? createdToDateTime = null, DateTime? modifiedFromDateTime = null, DateTime? modifiedToDateTime = null, string createdUserIdList = null, string statusIdList = null, string companyIdList = null, bool? isAgency = true, bool? isCustomer = false, bool? isUmbrella = false, bool? isSupplier = false, bool? isCompetitor = false, bool? includeArchived = false, bool? includeEnded = false, int? startRow = null, int? endRow = null);
        /// <summary>
        /// Updates the status.
        /// </summary>
        /// <param name="contactId">The contact id.</param>
        /// <param name="statusListItemId">The status list item id.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns></returns>
        bool UpdateStatus(int contactId, int? statusListItemId, int modifiedUserId, bool isAudited = false, string auditComment = null);
        /// <summary>
        /// Updates the access group.
        /// </summary>
        /// <param name="contactId">The contact id.</param>
        /// <param name="accessUserGroupId">The access user group id.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns></returns>
        bool UpdateAccessGroup(int contactId, int? accessUserGroupId, int modifiedUserId, bool isAudited = false, string auditComment = null);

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
        ICollection<ICompanyContactSelectDto> Select(int? companyId, bool includeArchived, int? ownerUserId, int? userId, int? personId, string contactIds, bool includeGroup = true, DateTime? auditSinceDateTime = null);
    }
}
