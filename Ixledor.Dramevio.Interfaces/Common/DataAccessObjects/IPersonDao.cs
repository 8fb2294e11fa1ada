using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.People.BusinessObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IPersonDao : IBaseDataAccessObject<IPersonDto>
    {
            /// <summary>
        /// Returns the first row of ip_PersonSelect for one id. The ExecuteFirst call is made with
        /// two trailing null arguments.
        /// </summary>
        IPersonSelectDto SelectFirst(int id);
        /// <summary>
        /// idList is passed on as one string, so its format is decided by ip_PersonBasicSelect. The
        /// current user's id from StaticUserProxy is sent as UserId.
        /// </summary>
        ICollection<IPersonSelectDto> SelectBasic(string idList);
        /// <summary>
        /// Selects the latest CV text.
        /// </summary>
        /// <param name="personId">The person id.</param>
        /// <returns></returns>
        string SelectLatestCvText(int personId);
        /// <summary>
        /// The id is sent under the name PersonId, not Id, for this procedure.
        /// </summary>
        bool UpdateRegistrationType(int personId, byte registrationType, int modifiedUserId);
        bool UpdateGender(int personId, int modifiedUserId, int? genderListItemId);
        bool UpdatePrimaryNationality(int personId, int modifiedUserId, int? nationalityId);
        bool UpdateSecondaryNationality(int personId, int modifiedUserId, int? nationalityId);
        bool UpdatePrimaryQualifiedDate(int id, int modifiedUserId, DateTime? date);
        /// <summary>
        /// Calls ip_CompanyContactPersonUpdate rather than a person procedure. BirthDay is
        /// capitalised here, while birthMonth and birthYear are not.
        /// </summary>
        bool CompanyContactPersonUpdate(int id, int modifiedUserId, string title, string firstName, string middleName, string lastName, string knownAs, int? genderListItemId, byte? birthDay, byte? birthMonth, short? birthYear);
        /// <summary>
        /// Gets the number of records that might possibly be duplicates of the values in parameters.
        /// </summary>
        /// <param name="firstName">The first name.</param>
        /// <param name="lastName">The last name.</param>
        /// <param name="telephone">The telephone.</param>
        /// <param name="webAddress">The web address.</param>
        /// <param name="emailAddress">The email address.</param>
        /// <returns></returns>
        int SelectPossibleDuplicateCount(string firstName, string lastName, string telephone, string webAddress, string emailAddress);
        /// <summary>
        /// Selects a collection of possible people that might be duplicates of the values in parameters.
        /// </summary>
        /// <param name="firstName">The first name.</param>
        /// <param name="lastName">The last name.</param>
        /// <param name="telephone">The telephone.</param>
        /// <param name="webAddress">The web address.</param>
        /// <param name="emailAddress">The email address.</param>
        /// <param name="nameMustMatch"> Names must be found and match</param>
        /// <returns></returns>
        ICollection<IPersonSelectDto> SelectPossibleDuplicate(string firstName, string lastName, string telephone, string webAddress, string emailAddress, bool nameMustMatch = false);
        /// <summary>
        /// Gets the number of records that might possibly be duplicate contacts of the values in parameters.
        /// </summary>
        /// <param name="firstName">The first name.</param>
        /// <param name="lastName">The last name.</param>
        /// <param name="telephone">The telephone.</param>
        /// <param name="webAddress">The web address.</param>
        /// <param name="emailAddress">The email address.</param>
        /// <returns></returns>
        int SelectPossibleContactDuplicateCount(string firstName, string lastName, string telephone, string webAddress, string emailAddress);
        /// <summary>
        /// Selects a collection of possible people that might be duplicate contacts of the values in parameters.
        /// </summary>
        /// <param name="firstName">The first name.</param>
        /// <param name="lastName">The last name.</param>
        /// <param name="telephone">The telephone.</param>
        /// <param name="webAddress">The web address.</param>
        /// <param name="emailAddress">The email address.</param>
        /// <returns></returns>
        ICollection<IPersonSelectDto> SelectPossibleContactDuplicate(string firstName, string lastName, string telephone, string webAddress, string emailAddress);
        IPersonRecordStatistics SelectStatistics(int personId, int currencyId);
        /// <summary>
        /// Writes warning text, gender, registration type and qualified date in a single call to
        /// ip_PersonAdditionalInfoUpdate.
        /// </summary>
        bool PersonAdditionalInfoUpdate(int id, int modifiedUserId, string warningText, int? genderListItemId, byte registrationType, DateTime? primaryQualifiedDate);
        /// <summary>
        /// The immediateDate argument is sent under the parameter name LastImmediateAvailableDate.
        /// isAudited and auditComment are accepted but never added to the parameter list.
        /// </summary>
        bool UpdateAvailability(int applicantId, DateTime? nextAvailableDate, byte availabilityType, byte noticePeriod, byte noticeInterval, DateTime? immediateDate, int? modifiedUserId, bool isAudited = false, string auditComment = null);
        bool NameDetailsUpdate(int id, int modifiedUserId, string title, string firstName, string middleName, string lastName, string knownAs, int? genderListItemId);
        /// <summary>
        /// The RecruitmentExclusionStatus byte is passed to the procedure as given, along with the
        /// inactive notes, dates and audit fields.
        /// </summary>
        bool UpdateActiveStatus(int id, byte recruitmentExclusionStatus, string inactiveStatusNotes, DateTime? inactiveStartDate, DateTime? inactiveEndDate, int? modifiedUserId = null, bool isAudited = false, string auditComment = null);
        bool UpdateShortComment(int personId, string shortComment, byte shortCommentType, int modifiedUserId);
        /// <summary>
        /// Both the HTML and plain forms of the profile are sent together. isAudited and
        /// auditComment are accepted but never added to the parameter list.
        /// </summary>
        bool UpdateProfile(int id, string profileHtml, string profile, int? modifiedUserId = null, bool isAudited = false, string auditComment = null);
        /// <summary>
        /// Sends career level with audit details. The list item id is nullable and is passed on
        /// unchanged.
        /// </summary>
        bool UpdateCareLevel(int recordId, int? careerLevelListItemId, int modifiedUserId, bool isAudited, string auditComment);
        /// <summary>
        /// Parameter names here start with a lower-case letter, unlike most other methods in this
        /// class, and they are sent to the procedure as written.
        /// </summary>
        bool PersonalDetailsUpdate(int id, int modifiedUserId, bool isStudent, byte maritalStatus, string nationalInsuranceNumber, string nationalInsuranceCodeLetter, string passportNumber, string taxCode, string membershipNumber);
        /// <summary>
        /// The RecordStatus byte and an audit comment are sent to ip_PersonRecordStatusUpdate. Any
        /// of the values can be null, and nulls are passed on as they are.
        /// </summary>
        bool UpdateRecordStatus(int id, byte status, int modifiedUserId, string auditComment);
        /// <summary>
        /// The birth date parts are nullable, so a partial date such as a month and day with no
        /// year can be sent.
        /// </summary>
        bool UpdateBirthDate(int id, byte? day, byte? month, short? year, int modifiedUserId);
        bool UpdateWarningText(int id, string warningText, int modifiedUserId);
        /// <summary>
        /// The id is sent under the name PersonId, not Id, as
        /// ip_PersonPersonalDetailsNationalInsuranceNumberUpdate receives it.
        /// </summary>
        bool UpdateNationalInsuranceNumber(int id, string niNumber, int modifiedUserId);
        bool UpdateStatus(int id, int? statusId, int? modifiedUserId, bool isAudited = false, string auditComment = null);
        /// <summary>
        /// isAudited and AuditComment are sent alongside the group change to
        /// ip_PersonAccessGroupUpdate.
        /// </summary>
        bool UpdateAccessGroup(int personId, int? accessUserGroupId, int modifiedUserId, bool isAudited = false, string auditComment = null);
        bool UpdateType(int id, int? typeId, int? modifiedUserId, bool isAudited = false, string auditComment = null);
        /// <summary>
        /// Uses the same procedure as SelectFirst but returns every row. A null id is passed on to
        /// the procedure unchanged.
        /// </summary>
        ICollection<IPersonSelectDto> Select(int? id);
        /// <summary>
        /// Calls the same procedure as the id-list overload, but looks up one row by table and
        /// record id instead of by a list.
        /// </summary>
        IPersonSelectDto SelectBasic(int recordId, int tableId);
}
}
