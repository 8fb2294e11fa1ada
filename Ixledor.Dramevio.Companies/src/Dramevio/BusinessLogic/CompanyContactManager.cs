using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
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
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Companies;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.People;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class CompanyContactManager : BaseMainRecordBusinessObjectManager<ICompanyContact, CompanyContact, ICompanyContactSelectDto, ICompanyContactDto>, ICompanyContactManager
    {
        private readonly ICompanyContactDao _dao;

        /// <summary>
        /// Initializes a new instance of the <see cref="CompanyContactManager" /> class.
        /// </summary>
        public CompanyContactManager()
            : this(new CompanyContactDao(userId: StaticUserProxy.UserProxy.User.Id), new CompanyContactAdaptor())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CompanyContactManager" /> class.
        /// </summary>
        /// <param name="userProxy">The user proxy.</param>
        /// <param name="dataProxy">The data proxy.</param>
        /// <param name="managerOptionMode">The manager option mode.</param>
        public CompanyContactManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new CompanyContactDao(dataProxy, userId: StaticUserProxy.UserProxy.User.Id), new CompanyContactAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CompanyContactManager" /> class.
        /// </summary>
        /// <param name="dao">The dao.</param>
        /// <param name="adaptor">The adaptor.</param>
        /// <param name="managerOptionMode">The manager option mode.</param>
        /// <param name="userProxy">The user proxy.</param>
        public CompanyContactManager(ICompanyContactDao dao, ICommonWorkspaceAdaptor<ICompanyContact, ICompanyContactSelectDto, ICompanyContactDto> adaptor, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // Tells the base class which table these records belong to.
            TableId = (int)DramevioTableId.CompanyContact;
        }

        /// <summary>
        /// Selects the first.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="isApi">Whether this is called from the API or not</param>
        /// <returns></returns>
        public ICompanyContact SelectFirst(int id, bool isApi = false)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id, isApi));
        }

        /// <summary>
        /// Selects the data.
        /// </summary>
        /// <param name="companyId">The company identifier.</param>
        /// <param name="personId">The person identifier.</param>
        /// <returns></returns>
        public ICompanyContactData SelectData(int companyId, int? personId = null)
        {
            // A null result from the store means no data, and null is returned instead of an empty
            // object.
            ICompanyContactDataSelectDto dto = _dao.SelectData(companyId, personId);

            if (dto == null)
            {
                return null;
            }

            // Company and Person take the first mapped record; the other parts keep every record
            // in the XML.
            return new CompanyContactData
                       {
                           Company = XmlDataHelper.MapXmlFirstData<ICompany>(dto.CompanyData),
                           MarketingPreferences = XmlDataHelper.MapXmlData<IMarketingPreference>(dto.MarketingPreferenceData),
                           Contacts = XmlDataHelper.MapXmlData<ICompanyContact>(dto.ContactData),
                           CompanyDepartments = XmlDataHelper.MapXmlData<ICompanyDepartment>(dto.CompanyDepartmentData),
                           Addresses = XmlDataHelper.MapXmlData<IAddressLink>(dto.AddressData),
                           Person = XmlDataHelper.MapXmlFirstData<IPerson>(dto.PersonData)
                       };
        }

        /// <summary>
        /// Selects the record card.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        public ICompanyContact SelectRecordCard(int id)
        {
            return RunToAdaptor(() => _dao.SelectRecordCard(id));
        }

        /// <summary>
        /// Selects the advanced find.
        /// </summary>
        /// <param name="searchText">The search text.</param>
        /// <param name="includeArchived">if set to <c>true</c> [include archived].</param>
        /// <param name="associatedUserId">The associated user identifier.</param>
        /// <param name="isAssociatedUserCreator">if set to <c>true</c> then if assoicatedUserId has a value, then the record created by this userId will be shown ALONG WITH any other users the assocatedUser is associated with (from UserAssociations).</param>
        /// <param name="isAssociatedUserOwner">if set to <c>true</c> then if associatedUserId has a value, then the records owned by this userId will be shown ALONG WITH any other users the associatedUserId is into associated with (from UserAssociations).</param>
        /// <param name="includeLeavers">if set to <c>true</c> [include leavers].</param>
        /// <returns></returns>
        public ICollection<ICompanyContact> SelectAdvancedFind(string searchText, bool includeArchived, int? associatedUserId, bool isAssociatedUserCreator, bool isAssociatedUserOwner, bool includeLeavers)
        {
            // The matched contacts are turned into a read-only list, so this manager stops
            // accepting updates.
            DisableUpdates();
            return RunToListAdaptor(() => _dao.SelectAdvancedFind(
                searchText,
                includeArchived,
                associatedUserId,
                isAssociatedUserCreator,
                isAssociatedUserOwner,
                includeLeavers),
                false);
        }

        /// <summary>
        /// Selects the specified company identifier.
        /// </summary>
        /// <param name="companyId">The company identifier.</param>
        /// <param name="includeArchived">if set to <c>true</c> [include archived].</param>
        /// <param name="ownerUserId">The owner user identifier.</param>
        /// <param name="userId">The user identifier.</param>
        /// <param name="personId">The person identifier.</param>
        /// <param name="contactIds">list of contactIds</param>
        /// <param name="includeGroup">Whether the results should include group records</param>
        /// <returns></returns>
        public ICollection<ICompanyContact> Select(int? companyId = null, bool includeArchived = true, int? ownerUserId = null, int? userId = null, int? personId = null, string contactIds = null, bool includeGroup = false)
        {
            return RunToListAdaptor(() => _dao.Select(companyId, includeArchived, ownerUserId, userId, personId, contactIds, includeGroup), false);
        }

        /// <summary>
        /// Selects for company.
        /// </summary>
        /// <param name="companyId">The company identifier.</param>
        /// <param name="includeInactive">if set to <c>true</c> [include inactive].</param>
        /// <returns></returns>
        public ICollection<ICompanyContact> SelectForCompany(int companyId, bool includeInactive)
        {
            return RunToListAdaptor(() => _dao.SelectForCompany(companyId, includeInactive), false);
        }

        /// <summary>
        /// Selects the basic.
        /// </summary>
        /// <param name="idList">The id list.</param>
        /// <param name="personId">The person identifier.</param>
        /// <param name="companyId">The company identifier.</param>
        /// <param name="includeGroupCompanyContacts">if set to <c>true</c> [include group company contacts].</param>
        /// <param name="includeArchived">if set to <c>true</c> [include archived].</param>
        /// <param name="includeContactIds">or these contacts</param>
        /// <param name="overrideAccessToContactId">If set we are performing an advanced find and this contact is one of the matching results. If so override additional masks.</param>
        /// <returns></returns>
        public ICollection<ICompanyContact> SelectBasic(IEnumerable<int> idList, int? personId, int? companyId, bool includeGroupCompanyContacts = false, bool includeArchived = false, IEnumerable<int> includeContactIds = null, int? overrideAccessToContactId = null)
        {
            // Updates are disabled only after loading. The id lists are passed as comma-separated
            // strings.
            var results = RunToListAdaptor(() => _dao.SelectBasic(ListHelper.ConvertIntListToCommaString(idList), personId, companyId, includeGroupCompanyContacts, includeArchived, ListHelper.ConvertIntListToCommaString(includeContactIds), overrideAccessToContactId), false);
            DisableUpdates();
            return results;
        }

        /// <summary>
        /// Selects the active.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <param name="hasActivePlacements">if set to <c>true</c> [has active placements].</param>
        /// <param name="hasActiveInterviews">if set to <c>true</c> [has active interviews].</param>
        /// <param name="hasActiveSubmissions">if set to <c>true</c> [has active submissions].</param>
        /// <param name="hasActiveJobs">if set to <c>true</c> [has active jobs].</param>
        /// <returns></returns>
        public ICollection<ICompanyContact> SelectActive(int userId, bool hasActivePlacements, bool hasActiveInterviews, bool hasActiveSubmissions, bool hasActiveJobs)
        {
            return RunToListAdaptor(() => _dao.SelectActive(userId, hasActivePlacements, hasActiveInterviews, hasActiveSubmissions, hasActiveJobs), false);
        }

        /// <summary>
        /// Selects the statistics.
        /// </summary>
        /// <param name="contactId">The contact identifier.</param>
        /// <param name="currencyId">The currency identifier.</param>
        /// <returns></returns>
        public ICompanyContactRecordStatistics SelectStatistics(int contactId, int currencyId)
        {
            return _dao.SelectStatistics(contactId, currencyId);
        }

        /// <summary>
        /// Selects the specified person identifier.
        /// </summary>
        /// <param name="personId">The person identifier.</param>
        /// <returns>
        /// select related contacts for person
        /// </returns>
        public ICollection<ICompanyContact> SelectByPersonId(int personId)
        {
            // Includes archived and group contacts for the person.
            return RunToListAdaptor(() => _dao.Select(null, true, null, null, personId, null, true), false);
        }

        /// <summary>
        /// Gets the list of companies that are using a person as a contact
        /// </summary>
        /// <param name="personId">The person id.</param>
        /// <returns>
        /// a basic set of properties containg only the company name and companyContactId
        /// </returns>
        public IEnumerable<ICompanyContact> BasicSelectByPersonId(int personId)
        {
            return RunToListAdaptor(() => _dao.SelectByPersonId(personId), false);
        }

        /// <summary>
        /// Selects the contact record statuses for company identifier.
        /// </summary>
        /// <param name="companyId">The company identifier.</param>
        /// <returns></returns>
        public IEnumerable<ICompanyContact> SelectContactRecordStatusesForCompanyId(int companyId)
        {
            return RunToListAdaptor(() => this._dao.SelectContactRecordStatusesForCompanyId(companyId));
        }

        /// <summary>
        /// Selects for interview.
        /// </summary>
        /// <param name="interviewId">The interview identifier.</param>
        /// <returns></returns>
        [Obsolete("Not implemented")]
        public ICollection<ICompanyContact> SelectForInterview(int interviewId)
        {
            DisableUpdates();
            return RunToListAdaptor(() => _dao.SelectForInterview(interviewId), false);
        }

        public int MoveContact(int userId, int contactId, int newCompanyId, string jobTitle, DateTime? startDate, DateTime? previousEndDate, int? accessUserGroupId, byte contactLevel, bool isHiringManager, int? statusListItemId, int? companyDepartmentId)
        {
            return _dao.MoveContact(userId, contactId, newCompanyId, jobTitle, startDate, previousEndDate, accessUserGroupId, contactLevel, isHiringManager, statusListItemId, companyDepartmentId);
        }

        /// <summary>
        /// Updates the end date.
        /// </summary>
        /// <param name="companyContact">The company contact.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="modifidedUserId">The modifided user identifier.</param>
        /// <returns></returns>
        public bool UpdateEndDate(ICompanyContact companyContact, DateTime? endDate, int modifidedUserId)
        {
            var result = this._dao.UpdateCompanyContactEndDate(companyContact.Id, endDate, modifidedUserId);
            if (result)
            {
                companyContact.EndDate = endDate;
            }

            return result;
        }

        /// <summary>
        /// Updates the additional information.
        /// </summary>
        /// <param name="contact">The contact.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="contactLevel">The contact level.</param>
        /// <param name="maximumNumberOfCvsToSend">The maximum number of cvs to send.</param>
        /// <param name="preferredCommunicationMethod">The preferred communication method.</param>
        /// <param name="accessUserGroupId">The access user group identifier.</param>
        /// <param name="defaultJobWorkType">The default job work type.</param>
        /// <returns></returns>
        public bool UpdateAdditionalInfo(ICompanyContact contact, int modifiedUserId, ContactLevel contactLevel, int? maximumNumberOfCvsToSend, PreferredCommunicationMethodType preferredCommunicationMethod, int? accessUserGroupId, WorkType defaultJobWorkType)
        {
            // The enums are narrowed to byte for the store, so their values must fit in 0-255.
            bool result = this._dao.CompanyContactAdditionalInfoUpdate(contact.Id, modifiedUserId, (byte)contactLevel, maximumNumberOfCvsToSend, (byte)preferredCommunicationMethod, accessUserGroupId, (byte)defaultJobWorkType);

            // Only on success is the local object brought in line with the store. ModifiedDateTime
            // uses local machine time, not a time from the store.
            if (result)
            {
                contact.ModifiedDateTime = DateTime.Now;
                contact.ModifiedUserId = modifiedUserId;
                contact.ContactLevel = contactLevel;
                contact.MaximumNumberOfCvsToSend = maximumNumberOfCvsToSend;
                contact.PreferredCommunicationMethod = preferredCommunicationMethod;
                contact.AccessUserGroupId = accessUserGroupId;
                contact.DefaultJobWorkType = defaultJobWorkType;
            }

            return result;
        }

        /// <summary>
        /// Updates the start date.
        /// </summary>
        /// <param name="contact">The contact.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="startDate">The start date.</param>
        /// <returns></returns>
        public bool UpdateStartDate(ICompanyContact contact, int modifiedUserId, DateTime? startDate)
        {
            if (!_dao.UpdateStartDate(contact.Id, modifiedUserId, startDate))
            {
                return false;
            }

            contact.StartDate = startDate;
            return true;
        }

        public bool UpdateMaxCvsToSend(ICompanyContact contact, int modifiedUserId, int? maxCvs)
        {
            if (!_dao.UpdateMaxCvsToSend(contact.Id, modifiedUserId, maxCvs))
            {
                return false;
            }

            contact.MaximumNumberOfCvsToSend = maxCvs;
            return true;
        }

        /// <summary>
        /// Updates the profile.
        /// </summary>
        /// <param name="contact">The contact.</param>
        /// <param name="profileHtml">The profile html.</param>
        /// <param name="profile">The profile.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="comment">The comment.</param>
        /// <returns></returns>
        public bool UpdateProfile(ICompanyContact contact, string profileHtml, string profile, int modifiedUserId, bool isAudited = false, string comment = null)
        {
            if (!_dao.UpdateProfile(contact.Id, profileHtml, profile, modifiedUserId, isAudited, comment))
            {
                return false;
            }

            contact.ProfileHtml = profileHtml;
            contact.Profile = profile;
            return true;
        }

        /// <summary>
        /// Updates the department.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="departmentId">The department identifier.</param>
        /// <param name="name">The name.</param>
        /// <param name="colour">The colour.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns></returns>
        public bool UpdateDepartment(ICompanyContact item, int? departmentId, string name, int? colour, int modifiedUserId, bool isAudited = false, string auditComment = null)
        {
            if (!_dao.UpdateDepartment(item.Id, departmentId, modifiedUserId, isAudited, auditComment))
            {
                return false;
            }

            item.ModifiedDateTime = DateTime.Now;
            item.ModifiedUserId = modifiedUserId;
            item.CompanyDepartmentId = departmentId;
            item.CompanyDepartmentName = name;
            return true;
        }

        /// <summary>
        /// Updates the working for.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="workingForId">The working for identifier.</param>
        /// <param name="workingForFirstName">First name of the working for.</param>
        /// <param name="workingForLastName">Last name of the working for.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="isTopLevel">if set to <c>true</c> [is top level].</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="auditComment">The audit comment.</param>
        /// <returns></returns>
        public bool UpdateWorkingFor(ICompanyContact item, int? workingForId, string workingForFirstName, string workingForLastName, int modifiedUserId, bool isTopLevel, bool isAudited = false, string auditComment = null)
        {
            ////if there's a workingfor id, for sure it's not in the top level
            if (workingForId > 0)
            {
                isTopLevel = false;
            }
            var success = _dao.UpdateWorkingFor(item.Id, workingForId, modifiedUserId, isTopLevel, isAudited, auditComment);

            if (success)
            {
                item.ModifiedDateTime = DateTime.Now;
                item.ModifiedUserId = modifiedUserId;
                item.WorkingForCompanyContactId = workingForId;
                item.WorkingForFirstName = workingForFirstName;
                item.WorkingForLastName = workingForLastName;
                item.IsTopLevel = isTopLevel;
                // Marks the new manager, if loaded, as having reports. The previous manager's
                // HasEmployees is left as it was.
                var workingForCompanyContact = ItemById(workingForId);
                if (workingForCompanyContact != null)
                {
                    workingForCompanyContact.HasEmployees = true;
                }
            }

            return success;
        }

        /// <summary>
        /// Updates the short comment.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="shortComment">The short comment.</param>
        /// <param name="shortCommentType">Type of the short comment.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <returns></returns>
        public bool UpdateShortComment(ICompanyContact item, string shortComment, ShortCommentType shortCommentType, int modifiedUserId)
        {
            var result = _dao.UpdateShortComment(item.Id, shortComment, (byte)shortCommentType, modifiedUserId);

            if (result)
            {
                item.ModifiedDateTime = DateTime.Now;
                item.ModifiedUserId = modifiedUserId;
                item.ShortComment = shortComment;
                item.ShortCommentType = shortCommentType;
            }

            return result;
        }

        /// <summary>
        /// Updates the is hiring manager.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="isHiringManager">if set to <c>true</c> [is hiring manager].</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <returns></returns>
        public bool UpdateIsHiringManager(ICompanyContact item, bool isHiringManager, int modifiedUserId)
        {
            var result = _dao.UpdateIsHiringManager(item.Id, isHiringManager, modifiedUserId);

            if (result)
            {
                item.ModifiedDateTime = DateTime.Now;
                item.ModifiedUserId = modifiedUserId;
                item.IsHiringManager = isHiringManager;
            }

            return result;
        }

        /// <summary>
        /// Updates the is invoice contact.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="isInvoiceContact">if set to <c>true</c> [is invoice contact].</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <returns></returns>
        public bool UpdateIsInvoiceContact(ICompanyContact item, bool isInvoiceContact, int modifiedUserId)
        {
            var result = _dao.UpdateIsInvoiceContact(item.Id, isInvoiceContact, modifiedUserId);

            if (result)
            {
                item.ModifiedDateTime = DateTime.Now;
                item.ModifiedUserId = modifiedUserId;
                item.IsInvoiceContact = isInvoiceContact;
            }

            return result;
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
            if (!_dao.ReplaceContactAsManager(originalContactId, replacementContactId, keepOriginalChildren))
            {
                return false;
            }

            // assume success and do the martix shuffle
            if (!keepOriginalChildren)
            {
                foreach (var contact in Items)
                {
                    if (replacementContactId == contact.WorkingForCompanyContactId)
                    {
                        contact.WorkingForCompanyContactId = null;
                    }
                }
            }

            foreach (var contact in Items)
            {
                // The original contact loses its own manager, and everyone else who reported to it
                // now reports to the replacement.
                if (contact.Id == originalContactId)
                {
                    contact.WorkingForCompanyContactId = null;
                }
                else if (contact.WorkingForCompanyContactId == originalContactId && contact.Id != replacementContactId)
                {
                    contact.WorkingForCompanyContactId = replacementContactId;
                }
            }
            return true;
        }

        /// <summary>
        /// Updates the details.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="lastContactedDateTime">The last contacted date time.</param>
        /// <param name="jobTitle">The job title.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="shortComment">The short comment.</param>
        /// <param name="preferredCommunicationMethod">The preferred communication method.</param>
        /// <param name="isInvoiceContact">if set to <c>true</c> [is invoice contact].</param>
        /// <param name="contactLevel">The contact level.</param>
        /// <param name="isHiringManager">if set to <c>true</c> [is hiring manager].</param>
        /// <returns></returns>
        [Obsolete("Should not have been used for some time")]
        public bool UpdateDetails(ICompanyContact item, DateTime? lastContactedDateTime, string jobTitle, DateTime? startDate, DateTime? endDate, string shortComment, PreferredCommunicationMethodType preferredCommunicationMethod, bool isInvoiceContact, ContactLevel contactLevel, bool isHiringManager)
        {
            // The modified user is always the current static user, whatever called this method.
            if (!_dao.UpdateDetails(item.Id, StaticUserProxy.UserProxy.User.Id, jobTitle, startDate, endDate, shortComment, (byte)preferredCommunicationMethod, isInvoiceContact, (byte)contactLevel, isHiringManager))
            {
                return false;
            }

            // LastContactedDateTime is set locally but is not among the values sent to the store.
            item.LastContactedDateTime = lastContactedDateTime;
            item.ModifiedUserId = StaticUserProxy.UserProxy.User.Id;
            item.JobTitle = jobTitle;
            item.StartDate = startDate;
            item.EndDate = endDate;
            item.ShortComment = shortComment;
            item.PreferredCommunicationMethod = preferredCommunicationMethod;
            item.IsInvoiceContact = isInvoiceContact;
            item.ContactLevel = contactLevel;
            item.IsHiringManager = isHiringManager;
            return true;
        }

        public bool UpdateContactMarketingPreferencesFromCompany(int companyId, int modifiedUserId, bool applyEmail, bool applyLetter, bool applySms, bool applyCvMarketing)
        {
            return _dao.UpdateContactMarketingPreferencesFromCompany(companyId, modifiedUserId, applyEmail, applyLetter, applySms, applyCvMarketing);
        }

        /// <summary>
        /// Returns the first invoice contact in the order of the loaded Items, or null when there
        /// is none.
        /// </summary>
        public ICompanyContact GetFirstInvoiceContact(int? companyId)
        {
            foreach (var contact in Items)
            {
                if (contact.IsInvoiceContact)
                {
                    return contact;
                }
            }
            return null;
        }

        public bool UpdateContactLevel(ICompanyContact contact, int modifiedUserId, ContactLevel contactLevel)
        {
            if (!_dao.UpdateContactLevel(contact.Id, modifiedUserId, (byte)contactLevel))
            {
                return false;
            }

            contact.ContactLevel = contactLevel;
            contact.ModifiedDateTime = DateTime.Now;
            contact.ModifiedUserId = modifiedUserId;
            return true;
        }

        public bool UpdateRecordStatus(int id, RecordStatus status, int modifiedUserId, string auditComment)
        {
            return _dao.UpdateRecordStatus(id, (byte)status, modifiedUserId, auditComment);
        }

        /// <summary>
        /// Super inserts the specified contact.
        /// </summary>
        /// <param name="contact">The contact.</param>
        /// <param name="recordGroupIdList">The record group identifier list.</param>
        /// <param name="jobFunctionIdList">The job function identifier list.</param>
        /// <param name="keywordRecordLinkXmlData">The keyword record link XML data.</param>
        /// <param name="customFieldXmlData">The custom field XML data.</param>
        /// <param name="addressLinkXmlData">The address link XML data.</param>
        /// <param name="communicationXmlData">The communication XML data.</param>
        /// <param name="recordSourceXmlData">The record source XML data.</param>
        /// <param name="recordOwnerXmlData">The record owner XML data.</param>
        /// <param name="documentXmlData">The document XML data.</param>
        /// <param name="marketingPreferencesXmlData">The marketing preferences XML data.</param>
        /// <returns></returns>
        public int SuperInsert(ICompanyContact contact, IEnumerable<int> recordGroupIdList, IEnumerable<int> jobFunctionIdList,
                IEnumerable<IKeywordRecordLink> keywordRecordLinkXmlData, IEnumerable<IUserFieldValue> customFieldXmlData,
                IEnumerable<IAddressLink> addressLinkXmlData, IEnumerable<ICommunication> communicationXmlData,
                IEnumerable<IRecordSource> recordSourceXmlData, IEnumerable<IRecordOwner> recordOwnerXmlData,
                IEnumerable<ISingleInsertDocumentObject> documentXmlData, IEnumerable<IMarketingPreference> marketingPreferencesXmlData)
        {
            // A contact without CreatedUserId is inserted as created by the current user. The id
            // lists go as comma-separated strings and the related records as XML parameters, all
            // in one call.
            return _dao.SuperInsert(
                        contact.CreatedUserId ?? StaticUserProxy.UserProxy.User.Id,
                        contact.CreatedDateTime,
                        contact.ModifiedUserId,
                        contact.ModifiedDateTime,
                        contact.PersonId,
                        contact.Title,
                        contact.FirstName,
                        contact.MiddleName,
                        contact.LastName,
                        contact.KnownAs,
                        contact.GenderListItemId,
                        contact.BirthDay,
                        contact.BirthMonth,
                        contact.BirthYear,
                        contact.CompanyId,
                        contact.WorkingForCompanyContactId,
                        contact.JobTitle,
                        contact.StartDate,
                        contact.EndDate,
                        contact.ShortComment,
                        (byte)contact.ShortCommentType,
                        contact.Profile,
                        contact.ProfileHtml,
                        (byte)contact.PreferredCommunicationMethod,
                        contact.AccessUserGroupId,
                        contact.CompanyDepartmentId,
                        contact.PreviousCompanyContactId,
                        contact.ExcludeLetter,
                        contact.ExcludeEmail,
                        contact.ExcludeSms,
                        contact.ExcludeCvMarketing,
                        contact.IsInvoiceContact,
                        (byte)contact.ContactLevel,
                        contact.StatusListItemId,
                        contact.IsHiringManager,
                        contact.MaximumNumberOfCvsToSend,
                        contact.AssociatedPlacementId,
                        (byte)contact.DefaultJobWorkType,
                        (byte)DramevioTableId.CompanyContact,
                        (byte)DramevioTableId.Person,
                        ListHelper.ConvertIntListToCommaString(recordGroupIdList),
                        ListHelper.ConvertIntListToCommaString(jobFunctionIdList),
                        contact.PrimaryAddressId,
                        XmlParameterHelper.ToXmlSqlParameter(keywordRecordLinkXmlData),
                        XmlParameterHelper.ToXmlSqlParameter(customFieldXmlData),
                        XmlParameterHelper.ToXmlSqlParameter(addressLinkXmlData),
                        XmlParameterHelper.ToXmlSqlParameter(communicationXmlData),
                        XmlParameterHelper.ToXmlSqlParameter(recordSourceXmlData),
                        XmlParameterHelper.ToXmlSqlParameter(recordOwnerXmlData),
                        XmlParameterHelper.ToXmlSqlParameter(documentXmlData),
                        XmlParameterHelper.ToXmlSqlParameter(marketingPreferencesXmlData));
        }

        /// <summary>
        /// A null departmentId counts the loaded contacts that have no department.
        /// </summary>
        public int GetContactCountForDepartmentId(int? departmentId)
        {
            var countDepartment = 0;
            foreach (var item in Items)
            {
                if (item.CompanyDepartmentId == departmentId)
                {
                    countDepartment++;
                }
            }
            return countDepartment;
        }

        /// <summary>
        /// Get orphan count
        /// Contact is Orphan - When contact doesn't have WorkingFor contact, and not TopLevel. 
        /// </summary>
        /// <returns>
        /// The orphan count.
        /// </returns>
        public int GetOrphanedCount()
        {
            return Items.Count(IsOrphanedForChart);
        }

        /// <summary>
        /// Gets the immidiate children for a specific contact
        /// </summary>
        /// <param name="contactId"></param>
        /// <returns></returns>
        public ICollection<ICompanyContact> GetChildren(int contactId)
        {
            // Returns an empty collection, never null, when no loaded contact reports to
            // contactId.
            var children = new Collection<ICompanyContact>();
            foreach (var item in Items)
            {
                if (item.WorkingForCompanyContactId == contactId)
                {
                    children.Add(item);
                }
            }
            return children;
        }

        /// <summary>
        /// Gets the layout contacts for chart.
        /// </summary>
        /// <param name="seedContactId">The seed contact identifier.</param>
        /// <param name="onlyTopLevel">if set to <c>true</c> [only top level].</param>
        /// <returns></returns>
        public List<List<ICompanyContact>> GetLayoutContactsForChart(int? seedContactId, bool onlyTopLevel)
        {
            // With no seed the search counts as done, so only row 0 is returned. With a seed, rows
            // keep being added until the row holding the seed is complete, or until no row has
            // children.
            var seedCheckingFoundSeed = !seedContactId.HasValue;

            var rowIndex = 0;
            var layerList = new List<List<ICompanyContact>>();
            //a list of all contacts
            layerList.Add(new List<ICompanyContact>());

            foreach (var contact in Items)
            {
                //firstly find any contact that is toplevel (line manager=null, istoplevel=true)
                if (contact.WorkingForCompanyContactId == null)
                {
                    //set seedcheckingflag
                    if (contact.Id == seedContactId)
                    {
                        seedCheckingFoundSeed = true;
                    }

                    if (!onlyTopLevel || contact.IsTopLevel)
                    {
                        layerList[rowIndex].Add(contact);
                    }
                }
            }

            //keep adding layers until the seed contact is found
            while (!seedCheckingFoundSeed)
            {
                var contactsAddedToLayer = false;
                //the next layer of data is at the rowindex
                var currentRowIndex = rowIndex;

                //cycle through the just added contats
                foreach (var justAddedContact in layerList[currentRowIndex])
                {
                    //find the immidiately immideiate children
                    foreach (var lowerContact in Items)
                    {
                        if (lowerContact.WorkingForCompanyContactId == justAddedContact.Id)
                        {
                            // The row holding the seed is still finished in full before the loop
                            // stops. The seed's siblings under every manager in the row above are
                            // included.
                            if (lowerContact.Id == seedContactId)
                            {
                                seedCheckingFoundSeed = true;
                            }

                            //create the new Layer
                            if (!contactsAddedToLayer)
                            {
                                contactsAddedToLayer = true;
                                layerList.Add(new List<ICompanyContact>());
                                rowIndex++;
                            }

                            //add the contact to the next layer of the array
                            layerList[rowIndex].Add(lowerContact);
                        }
                    }
                }

                //no additional children exist, all done!
                if (!contactsAddedToLayer)
                {
                    break;
                }
            }

            return layerList;
        }

        /// <summary>
        /// Has children contact
        /// </summary>
        /// <param name="contact">The contact.</param>
        /// <returns>
        /// True if having children
        /// </returns>
        public bool HasChildren(ICompanyContact contact)
        {
            foreach (var item in Items)
            {
                if (item.WorkingForCompanyContactId == contact.Id)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Get parent index in grid
        /// </summary>
        /// <param name="contactId">Contact ID</param>
        /// <returns>Parent Index</returns>
        public int GetParentRowIndexForContactId(int contactId)
        {
            int? nextManagerId;
            //first check the current object
            var orgContact = ItemById(contactId);

            if (orgContact == null)
            {
                return -1;
            }

            //toplevel contacts arent in the grid!!@      
            if (orgContact.WorkingForCompanyContactId == null)
            {
                return 0;
            }

            nextManagerId = orgContact.WorkingForCompanyContactId;
            var rowIndex = 0; //the first row is zero...               
            while (nextManagerId != null)
            {
                var currentManagerId = nextManagerId;
                nextManagerId = null;
                // The walk stops at the first manager id not found in Items. A chain that leaves
                // the loaded set is counted only up to that point.
                foreach (var manager in Items)
                {
                    //move to the next
                    if (manager.Id == currentManagerId)
                    {
                        rowIndex++;
                        nextManagerId = manager.WorkingForCompanyContactId;
                        break;
                    }
                }
            }

            return rowIndex > 0 ? rowIndex - 1 : 0;
        }

        /// <summary>
        /// Gets the contact hierarchy from contact.
        /// </summary>
        /// <param name="contactId">The contact identifier.</param>
        /// <returns>Contact hierarchy</returns>
        public ICollection<ICompanyContact> GetContactHierarchyFromContact(int contactId)
        {
            var returnHierarchy = new Collection<ICompanyContact>();

            //get the selected contacts info
            var contact = ItemById(contactId);

            while (contact != null)
            {
                returnHierarchy.Insert(0, contact);
                contact = ItemById(contact.WorkingForCompanyContactId);
            }

            return returnHierarchy;
        }

        /// <summary>
        /// Determines whether this instance [can assign manager] the specified child contact identifier.
        /// </summary>
        /// <param name="childContactId">The child contact identifier.</param>
        /// <param name="managerContactId">The manager contact identifier.</param>
        /// <returns>
        /// True if can assign
        /// </returns>
        public bool CanAssignManager(int childContactId, int? managerContactId)
        {
            if (managerContactId == null)
            {
                return true;
            }

            if (childContactId == managerContactId)
            {
                return false;
            }

            var manager = ItemById((int)managerContactId);
            var offspring = ItemById(childContactId);

            if (offspring == null)
            {
                return false;
            }

            if (manager == null)
            {
                return false;
            }

            if (offspring.WorkingForCompanyContactId == managerContactId)
            {
                return false;
            }

            // Walks up from the proposed manager. Finding the child in that chain means the child
            // is above the manager, and the assignment would form a reporting loop. Example: B
            // reports to A; assigning B as A's manager finds A above B and returns false.
            do
            {
                manager = manager.WorkingForCompanyContactId != null ? ItemById((int)manager.WorkingForCompanyContactId) : null;

                if (manager != null && manager.Id == childContactId)
                {
                    return false;
                }
            }
            while (manager != null);
            
            return true;
        }

        /// <summary>
        /// Is a contact fully orphaned.
        /// </summary>
        /// <param name="contact">The contact.</param>
        /// <returns></returns>
        public bool IsContactFullyOrphaned(ICompanyContact contact)
        {
            return contact.WorkingForCompanyContactId == null && !contact.IsTopLevel && !contact.IsEnded && !HasChildren(contact);
        }

        /// <summary>
        /// For the chart orphans should only show with no status and a working for id
        /// </summary>
        /// <param name="contact">The contact.</param>
        /// <returns></returns>
        public bool IsOrphanedForChart(ICompanyContact contact)
        {
            return contact.WorkingForCompanyContactId == null && !contact.IsTopLevel && !contact.IsEnded && contact.RecordStatus <= 0 && !HasChildren(contact);
        }

        public IEnumerable<ICompanyContact> ApiFromCriteriaSelect(DateTime? createdFromDateTime, DateTime? createdToDateTime, DateTime? modifiedFromDateTime, DateTime? modifiedToDateTime, IEnumerable<int> createdUserIdList, IEnumerable<int> statusIdList, IEnumerable<int> companyIdList, bool? isAgency, bool? isCustomer, bool? isUmbrella, bool? isSupplier, bool? isCompetitor, bool? includeArchived, bool? includeEnded, int? startRow, int? endRow)
        {
            return RunToListAdaptor(() => _dao.ApiFromCriteriaSelect(createdFromDateTime, createdToDateTime, modifiedFromDateTime, modifiedToDateTime, ListHelper.ConvertIntListToCommaString(createdUserIdList), ListHelper.ConvertIntListToCommaString(statusIdList), ListHelper.ConvertIntListToCommaString(companyIdList), isAgency, isCustomer, isUmbrella, isSupplier, isCompetitor, includeArchived, includeEnded, startRow, endRow), false);
        }

        protected override IBaseDataValidator<ICompanyContact> GetDataValidator()
        {
            return new CompanyContactValidator(this);
        }

        protected override bool PerformStatusUpdate(IBaseMainRecord record, int? statusId, int modifiedUserId, bool isAudited, string comment)
        {
            return _dao.UpdateStatus(record.Id, statusId, modifiedUserId, isAudited, comment);
        }

        protected override bool PerformAccessGroupUpdate(IBaseMainRecord record, int? accessGroupListItemId, int modifiedUserId, bool isAudited = false, string auditComment = null)
        {
            return _dao.UpdateAccessGroup(record.Id, accessGroupListItemId, modifiedUserId, isAudited, auditComment);
        }

        /// <summary>
        /// Raises a record-insert task event for the new id. A missing ITaskEventService
        /// registration skips the event without failing the insert.
        /// </summary>
        protected override bool AfterInsert(ICompanyContactDto dto, ICompanyContact item)
        {
            IoC.Resolve<ITaskEventService>()
                ?.CreateTaskEventFromTrigger(
                    DramevioTableId.CompanyContact,
                    LastCommittedId,
                   TaskTriggerAreaAction.RecordInsert,
                    WorkType.None,
                    item?.CompanyId);

            return base.AfterInsert(dto, item);
        }

        protected override bool AfterUpdate(ICompanyContactDto dto, ICompanyContact item)
        {
            var id = LastCommittedId;
            // Falls back to the item's own id when no id was committed (below 1). The task event
            // then still names the updated record.
            if (item != null
                && id < 1)
            {
                id = item.Id;
            }

            IoC.Resolve<ITaskEventService>()
                ?.CreateTaskEventFromTrigger(
                    DramevioTableId.CompanyContact,
                    id,
                    TaskTriggerAreaAction.RecordUpdate,
                    WorkType.None,
                    item?.CompanyId);
            return base.AfterUpdate(dto, item);
        }

        protected override bool AfterDelete(ICompanyContact item)
        {
            IoC.Resolve<ITaskEventService>()
                ?.CreateTaskEventFromTrigger(
                    DramevioTableId.CompanyContact,
                    LastCommittedId,
                    TaskTriggerAreaAction.RecordDelete,
                    WorkType.None,
                    item?.CompanyId);
            return base.AfterDelete(item);
        }

        /// <summary>
        /// Archiving is reported as a record update, not as a separate action.
        /// </summary>
        protected override bool AfterMarkForArchive(ICompanyContact item)
        {
            IoC.Resolve<ITaskEventService>()
                ?.CreateTaskEventFromTrigger(
                    DramevioTableId.CompanyContact,
                    LastCommittedId,
                    TaskTriggerAreaAction.RecordUpdate,
                    WorkType.None,
                    item?.CompanyId);
            return base.AfterMarkForArchive(item);
        }
    }
}
