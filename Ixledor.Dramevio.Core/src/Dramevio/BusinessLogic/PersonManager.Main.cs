namespace Ixledor.Dramevio.BusinessLogic
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ixledor.Common.Interfaces.Adaptors;
    using Ixledor.Common.Interfaces.BusinessObjects;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Common.Interfaces.Validators;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Common.Lib.Helpers;
    using Ixledor.Dramevio.Adaptors;
    using Ixledor.Dramevio.BusinessObjects;
    using Ixledor.Dramevio.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.People.BusinessObjects;
    using Ixledor.Dramevio.Lib.Common;
    using Ixledor.Dramevio.Lib.People;
    using Ixledor.Dramevio.Lib.Placements;
    using Ixledor.Dramevio.Validators;
    using Ixledor.Common.Lib.Infrastructure;

    /// <summary>
    /// Manager that provides the functionality of the Person business object.
    /// </summary>
    public class PersonManager : BaseMainRecordBusinessObjectManager<IPerson, Person, IPersonSelectDto, IPersonDto>, IPersonManager
    {
        #region Private Fields       

        private readonly IPersonDao _dao;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PersonManager" /> class.
        /// </summary>
        public PersonManager()
            : this(new PersonDao(null), new PersonAdaptor(), null, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PersonManager"/> class.
        /// </summary>
        /// <param name="dataProxy">The data proxy.</param>
        public PersonManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new PersonDao(dataProxy), new PersonAdaptor(), managerOptionMode, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PersonManager" /> class.
        /// </summary>
        /// <param name="userProxy">The user proxy.</param>
        /// <param name="dataProxy">The data proxy.</param>
        public PersonManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new PersonDao(dataProxy), new PersonAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PersonManager" /> class.
        /// </summary>
        /// <param name="dao">The dao.</param>
        /// <param name="adaptor">The adaptor.</param>
        /// <param name="userProxy">The user proxy.</param>
        public PersonManager(IPersonDao dao, ICommonWorkspaceAdaptor<IPerson, IPersonSelectDto, IPersonDto> adaptor, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            // A separate reference to the person-specific DAO is kept so that person-only calls
            // are available without casting the base DAO.
            this._dao = dao;
            // TableId ties this manager to the Person table; the task events below pass the same
            // table id explicitly.
            TableId = (int)DramevioTableId.Person;
        }

        #endregion

        /// <summary>
        /// Select the base record by its id
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public IPerson SelectFirst(int id)
        {
            // RunToAdaptor converts the data-layer result into the IPerson business object.
            return RunToAdaptor(() => this._dao.SelectFirst(id));
        }

        /// <summary>
        /// Selects the specified id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public ICollection<IPerson> Select(int? id)
        {
            return this.RunToListAdaptor(() => this._dao.Select(id));
        }

        /// <summary>
        /// Selects the basic records.
        /// </summary>
        /// <param name="idList">The id list.</param>
        /// <returns></returns>
        public ICollection<IPerson> SelectBasic(IEnumerable<int> idList)
        {
            // Switches off updates on this manager before loading, so the lightweight records
            // returned here are for reading only. The switch is not turned back on inside this
            // method, so it stays set for later calls on the same manager.
            DisableUpdates();
            // The ids are passed to the data layer as one comma-separated string rather than as a
            // list.
            return this.RunToListAdaptor(() => this._dao.SelectBasic(ListHelper.ConvertIntListToCommaString(idList)));
        }

        public IPerson SelectBasic(int recordId, DramevioTableId tableId) 
        {
            // The table id is passed as an int, so the record can be looked up against a table
            // other than Person.
            return RunToAdaptor(() => this._dao.SelectBasic(recordId, (int)tableId)); 
        }

        public string SelectLatestCvText(int personId)
        {
            // Goes straight to the DAO without the adaptor, so the result is the raw text the data
            // layer returns.
            return _dao.SelectLatestCvText(personId);
        }

        #region Update Various

        /// <summary>Updates the person registration type.</summary>
        /// <param name="personId">The person identifier.</param>
        /// <param name="registrationType">The registration type.</param>
        /// <param name="modifiedUserId">
        /// The modified user identifier.
        /// </param>
        public bool UpdateRegistrationType(int personId, RegistrationType registrationType, int modifiedUserId)
        {
            // The enum is narrowed to a byte for storage. No in-memory record is passed in, so
            // nothing here is refreshed.
            return _dao.UpdateRegistrationType(personId, (byte)registrationType, modifiedUserId);
        }


        /// <summary>
        /// Updates the gender.
        /// </summary>
        /// <param name="person">The person.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="genderListItemId">The gender list item identifier.</param>
        /// <returns></returns>
        public bool UpdateGender(IPerson person, int modifiedUserId, int? genderListItemId)
        {
            // The database is written first. The in-memory person is changed only when the write
            // reports success, so on failure the object still matches the stored data.
            var success = this._dao.UpdateGender(person.Id, modifiedUserId, genderListItemId);

            if (!success)
            {
                return false;
            }

            person.GenderListItemId = genderListItemId;

            return true;
        }

        /// <summary>
        /// Updates the primary nationality.
        /// </summary>
        /// <param name="person">The person.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="nationalityId">The primary nationality identifier.</param>
        /// <param name="nationalityName">Name of the primary nationality.</param>
        /// <returns></returns>
        public bool UpdatePrimaryNationality(IPerson person, int modifiedUserId, int? nationalityId, string nationalityName)
        {
            // Only the id goes to the database; the name is set on the object alone, for display.
            // The caller must pass a name that matches the id.
            var success = this._dao.UpdatePrimaryNationality(person.Id, modifiedUserId, nationalityId);

            if (!success)
            {
                return false;
            }

            person.PrimaryNationalityId = nationalityId;
            person.PrimaryNationality = nationalityName;

            return true;
        }

        /// <summary>
        /// Updates the secondary nationality.
        /// </summary>
        /// <param name="person">The person.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="nationalityId">The secondary nationality identifier.</param>
        /// <param name="nationalityName">Name of the secondary nationality.</param>
        /// <returns></returns>
        public bool UpdateSecondaryNationality(IPerson person, int modifiedUserId, int? nationalityId, string nationalityName)
        {
            // As with the primary nationality, only the id is stored and the name is kept on the
            // object.
            var success = this._dao.UpdateSecondaryNationality(person.Id, modifiedUserId, nationalityId);

            if (!success)
            {
                return false;
            }

            person.SecondaryNationalityId = nationalityId;
            person.SecondaryNationality = nationalityName;

            return true;
        }

        /// <summary>
        /// Updates the primary qualified date.
        /// </summary>
        /// <param name="person">The person.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        public bool UpdatePrimaryQualifiedDate(IPerson person, int modifiedUserId, DateTime? date)
        {
            // On success only PrimaryQualifiedDate is refreshed; unlike UpdateProfessionStartDate,
            // the modified user and time on the object are left unchanged.
            var success = this._dao.UpdatePrimaryQualifiedDate(person.Id, modifiedUserId, date);

            if (!success)
            {
                return false;
            }

            person.PrimaryQualifiedDate = date;

            return true;
        }

        #endregion

        #region Update person via Company contact person

        /// <summary>
        /// Updates all things on Contact Person level, and returns true if successful.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="modifiedUserId"></param>
        /// <param name="title"></param>
        /// <param name="firstName"></param>
        /// <param name="middleName"></param>
        /// <param name="lastName"></param>
        /// <param name="knownAs"></param>
        /// <param name="genderListItemId"></param>
        /// <param name="birthDay"></param>
        /// <param name="birthMonth"></param>
        /// <param name="birthYear"></param>
        /// <returns></returns>
        public bool CompanyContactPersonUpdate(int id, int modifiedUserId, string title, string firstName, string middleName,
            string lastName, string knownAs, int? genderListItemId, byte? birthDay, byte? birthMonth, short? birthYear)
        {
            // Returns only the data-layer result; no in-memory record is refreshed, so a caller
            // holding a person must reload it.
            return _dao.CompanyContactPersonUpdate(id, modifiedUserId, title, firstName, middleName, lastName, knownAs,
                genderListItemId, birthDay, birthMonth, birthYear);
        }
        #endregion

        #region Possible Duplicate

        /// <summary>
        /// Selects the possible duplicate count.
        /// </summary>
        /// <param name="firstName">The first name.</param>
        /// <param name="lastName">The last name.</param>
        /// <param name="telephone">The telephone.</param>
        /// <param name="webAddress">The web address.</param>
        /// <param name="emailAddress">The email address.</param>
        /// <returns></returns>
        public int SelectPossibleDuplicateCount(string firstName, string lastName, string telephone, string webAddress, string emailAddress)
        {
            // Returns a count only, without loading records, so it is cheaper than
            // SelectPossibleDuplicate when only the number is needed.
            return _dao.SelectPossibleDuplicateCount(firstName, lastName, telephone, webAddress, emailAddress);
        }

        /// <summary>
        /// Selects the possible duplicate.
        /// </summary>
        /// <param name="firstName">The first name.</param>
        /// <param name="lastName">The last name.</param>
        /// <param name="telephone">The telephone.</param>
        /// <param name="webAddress">The web address.</param>
        /// <param name="emailAddress">The email address.</param>
        /// <param name="nameMustMatch"></param>
        /// <returns></returns>

        public ICollection<IPerson> SelectPossibleDuplicate(string firstName, string lastName, string telephone, string webAddress, string emailAddress, bool nameMustMatch = false)
        {
            // Duplicate candidates are loaded with updates disabled, so they are only for display
            // and matching, not for saving through this manager.
            DisableUpdates();
            return this.RunToListAdaptor(() => this._dao.SelectPossibleDuplicate(firstName, lastName, telephone, webAddress, emailAddress, nameMustMatch));
        }

        /// <summary>
        /// Selects the possible contact duplicate count.
        /// </summary>
        /// <param name="firstName">Name of the first.</param>
        /// <param name="lastName">Last name of the.</param>
        /// <param name="telephone">The telephone.</param>
        /// <param name="webAddress">The web address.</param>
        /// <param name="emailAddress">The email address.</param>
        /// <returns></returns>
        public int SelectPossibleContactDuplicateCount(string firstName, string lastName, string telephone, string webAddress, string emailAddress)
        {
            return _dao.SelectPossibleContactDuplicateCount(firstName, lastName, telephone, webAddress, emailAddress);
        }

        /// <summary>
        /// Selects the possible contact duplicate.
        /// </summary>
        /// <param name="firstName">The first name.</param>
        /// <param name="lastName">The last name.</param>
        /// <param name="telephone">The telephone.</param>
        /// <param name="webAddress">The web address.</param>
        /// <param name="emailAddress">The email address.</param>
        /// <returns></returns>
        public ICollection<IPerson> SelectPossibleContactDuplicate(string firstName, string lastName, string telephone, string webAddress, string emailAddress)
        {
            // As for SelectPossibleDuplicate, updates are disabled before the contact duplicates
            // are loaded.
            DisableUpdates();
            return this.RunToListAdaptor(() => this._dao.SelectPossibleContactDuplicate(firstName, lastName, telephone, webAddress, emailAddress));
        }

        /// <summary>
        /// Select the Person statistics
        /// </summary>
        /// <param name="personId">Person id</param>
        /// <param name="currencyId">Currency id</param>
        /// <returns>Person statistics</returns>
        public IPersonRecordStatistics SelectStatistics(int personId, int currencyId)
        {
            return this._dao.SelectStatistics(personId, currencyId);
        }

        #endregion

        #region Update Additional Info

        /// <summary>
        /// Updates the additional information.
        /// </summary>
        /// <param name="person">The person.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="warningText">The warning text.</param>
        /// <param name="genderListItemId">The gender list item identifier.</param>
        /// <param name="registrationType">Registration type.</param>
        public bool UpdateAdditionalInfo(IPerson person, int modifiedUserId, string warningText, int? genderListItemId, RegistrationType registrationType, DateTime? primaryQualifiedDate)
        {
            // All six fields are written in one data-layer call, and they are copied to the object
            // only together, on success.
            var success = this._dao.PersonAdditionalInfoUpdate(person.Id, modifiedUserId, warningText, genderListItemId, (byte)registrationType, primaryQualifiedDate);

            if (success)
            {
                person.ModifiedUserId = modifiedUserId;
                // The modified time is taken from the local clock here, not read back from the
                // database, so it can differ slightly from the stored value.
                person.ModifiedDateTime = DateTime.Now;

                person.WarningText = warningText;
                person.GenderListItemId = genderListItemId;

                person.RegistrationType = registrationType;
                person.PrimaryQualifiedDate = primaryQualifiedDate;
            }

            return success;
        }

        #endregion

        #region Update Date Information

        /// <summary>
        /// Updates the availability.
        /// </summary>
        /// <param name="person">The person.</param>
        /// <param name="nextAvailabilityDate">The next availability date.</param>
        /// <param name="availabilityType">Type of the availability.</param>
        /// <param name="noticeType">Type of the notice.</param>
        /// <param name="noticePeriod">The notice period.</param>
        /// <param name="isImmediate">if set to <c>true</c> [is immediate].</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="comment">The comment.</param>
        public bool UpdateAvailability(IPerson person, DateTime? nextAvailabilityDate, AvailabilityType availabilityType, NoticeType noticeType, int noticePeriod, bool isImmediate, int? modifiedUserId, bool isAudited = false, string comment = null)
        {
            if (!modifiedUserId.HasValue)
            {
                // With no explicit user, the current user from the static proxy is recorded as the
                // modifier. This requires the static proxy and its User to be set, or the
                // dereference throws before any data is written.
                modifiedUserId = Ixledor.Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id;
            }

            var success = this._dao.UpdateAvailability(
                person.Id,
                nextAvailabilityDate,
                (byte)availabilityType,
                (byte)noticePeriod,
                (byte)noticeType,
                isImmediate ? DateTime.Today : person.LastImmediateAvailableDate,
                modifiedUserId,
                isAudited,
                comment);

            if (success)
            {
                person.AvailabilityType = availabilityType;
                person.NoticeInterval = noticeType;
                person.NoticePeriod = noticePeriod;
                person.NextAvailableDate = nextAvailabilityDate;
                person.ModifiedDateTime = DateTime.Now;
                person.ModifiedUserId = modifiedUserId;
            }

            return success;
        }

        /// <summary>
        /// Updates the name details.
        /// </summary>
        /// <param name="personId">The person ID.</param>
        /// <param name="person">The person.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="title">The title.</param>
        /// <param name="firstName">The first name.</param>
        /// <param name="middleName">The middle name.</param>
        /// <param name="lastName">The last name.</param>
        /// <param name="knownAs">The known as.</param>
        /// <param name="genderListItemId">The gender list item identifier.</param>
        public bool NameDetailsUpdate(int personId, IPerson person, int modifiedUserId, string title, string firstName, string middleName, string lastName, string knownAs, int? genderListItemId)
        {
            // The personId argument, not person.Id, is sent to the database, while the fields are
            // set on the person object. The two must refer to the same record.
            var success = this._dao.NameDetailsUpdate(personId, modifiedUserId, title, firstName, middleName, lastName, knownAs, genderListItemId);

            if (success)
            {
                person.ModifiedDateTime = DateTime.Now;
                person.ModifiedUserId = modifiedUserId;
                person.Title = title;
                person.FirstName = firstName;
                person.MiddleName = middleName;
                person.LastName = lastName;
                person.KnownAs = knownAs;
                person.GenderListItemId = genderListItemId;
            }

            return success;
        }

        #endregion

        #region Update Exclusion Status

        /// <summary>
        /// Updates the active status.
        /// </summary>
        /// <param name="person">The person.</param>
        /// <param name="recruitmentExclusionStatus">The recruitment exclusion status.</param>
        /// <param name="inactiveStatusNotes">The inactive status notes.</param>
        /// <param name="inactiveStartDate">The inactive start date.</param>
        /// <param name="inactiveEndDate">The inactive end date.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="comment">The comment.</param>
        /// <returns></returns>
        public bool UpdateActiveStatus(IPerson person, RecruitmentExclusionStatus recruitmentExclusionStatus, string inactiveStatusNotes, DateTime? inactiveStartDate, DateTime? inactiveEndDate, int? modifiedUserId = null, bool isAudited = false, string comment = null)
        {
            if (!modifiedUserId.HasValue)
            {
                // Same fallback as in UpdateAvailability: the static proxy user becomes the
                // modifier when none is given.
                modifiedUserId = Ixledor.Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id;
            }

            // The enum is narrowed to a byte. The inactive dates are stored as given, with no
            // check here that the start comes before the end.
            var success = this._dao.UpdateActiveStatus(person.Id, (byte)recruitmentExclusionStatus, inactiveStatusNotes, inactiveStartDate, inactiveEndDate, modifiedUserId, isAudited, comment);

            if (success)
            {
                person.RecruitmentExclusionStatus = recruitmentExclusionStatus;
                person.InactiveStatusNotes = inactiveStatusNotes;
                person.InactiveStartDate = inactiveStartDate;
                person.InactiveEndDate = inactiveEndDate;
                person.ModifiedDateTime = DateTime.Now;
                person.ModifiedUserId = modifiedUserId;
            }

            return success;
        }

        #endregion

        /// <summary>
        /// Updates the short comment.
        /// </summary>
        /// <param name="shortComment">The short comment.</param>
        /// <param name="shortCommentType">ShortCommentType type.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        public bool UpdateShortComment(IPerson person, string shortComment, ShortCommentType shortCommentType, int modifiedUserId)
        {
            // The comment type enum is stored as a byte; on success the text and its type are
            // updated together.
            var success = this._dao.UpdateShortComment(person.Id, shortComment, (byte)shortCommentType, modifiedUserId);

            if (success)
            {
                person.ModifiedDateTime = DateTime.Now;
                person.ModifiedUserId = modifiedUserId;
                person.ShortComment = shortComment;
                person.ShortCommentType = shortCommentType;
            }

            return success;
        }

        /// <summary>
        /// Updates the payment details.
        /// </summary>
        /// <param name="person">The person.</param>
        /// <param name="contractRate">The contract rate.</param>
        /// <param name="permanentSalary">The permanent salary.</param>
        /// <param name="contractRateInterval">The contract rate interval.</param>
        /// <param name="currencyId">The currency identifier.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="comment">The comment.</param>
        public bool UpdatePaymentDetails(IPerson person, decimal? contractRate, decimal? permanentSalary, ChargePaymentInterval contractRateInterval, int currencyId, int? modifiedUserId, bool isAudited = false, string comment = null)
        {
            return true;
        }


        /// <summary>
        /// Updates the profile.
        /// </summary>
        /// <param name="person">The person.</param>
        /// <param name="profileHtml">The profile HTML.</param>
        /// <param name="profile">The profile.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="comment">The comment.</param>
        public bool UpdateProfile(IPerson person, string profileHtml, string profile, int? modifiedUserId, bool isAudited = false, string comment = null)
        {
            if (!modifiedUserId.HasValue)
            {
                // Falls back to the static proxy user when no modifier is given; only the profile
                // fields are refreshed afterwards, not the modified user or time.
                modifiedUserId = Ixledor.Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id;
            }

            var success = this._dao.UpdateProfile(person.Id, profileHtml, profile, modifiedUserId, isAudited, comment);

            if (success)
            {
                person.ProfileHtml = profileHtml;
                person.Profile = profile;
            }

            return success;
        }

        /// <summary>
        /// Updates the career level.
        /// </summary>
        /// <param name="record">The base main record.</param>
        /// <param name="careerLevelListItemId">The career level list item identifier.</param>
        /// <param name="name">The name.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="comment">The comment.</param>
        public bool UpdateCareerLevel(IPerson record, int? careerLevelListItemId, string name, int modifiedUserId, bool isAudited, string comment)
        {
            // On success the name is set on the object for display; only the list item id is
            // stored.
            var success = this._dao.UpdateCareLevel(record.Id, careerLevelListItemId, modifiedUserId, isAudited, null);

            if (success)
            {
                record.CareerLevelListItemId = careerLevelListItemId;
                record.CareerLevelName = name;
            }

            return success;
        }

        /// <summary>
        /// Updates the personal details.
        /// </summary>
        /// <param name="person">The person.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="isStudent">if set to <c>true</c> [is student].</param>
        /// <param name="maritalStatus">The marital status.</param>
        /// <param name="nationalInsuranceNumber">The national insurance number.</param>
        /// <param name="nationalInsuranceCodeLetter">The national insurance code letter.</param>
        /// <param name="passportNumber">The passport number.</param>
        /// <param name="taxCode">The tax code.</param>
        /// <param name="membershipNumber">The membership number.</param>
        public bool PersonalDetailsUpdate(IPerson person, int? modifiedUserId, bool isStudent, MaritalStatusType maritalStatus, string nationalInsuranceNumber, string nationalInsuranceCodeLetter, string passportNumber, string taxCode, string membershipNumber)
        {

            if (!modifiedUserId.HasValue)
            {
                // After this fallback modifiedUserId always has a value, which is why .Value below
                // cannot throw.
                modifiedUserId = Ixledor.Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id;
            }

            // The marital status enum is narrowed to a byte for storage.
            bool success = this._dao.PersonalDetailsUpdate(person.Id, modifiedUserId.Value, isStudent, (byte)maritalStatus, nationalInsuranceNumber, nationalInsuranceCodeLetter, passportNumber, taxCode, membershipNumber);

            if (success)
            {
                person.ModifiedUserId = modifiedUserId.Value;
                person.ModifiedDateTime = DateTime.Now;
                person.IsStudent = isStudent;
                person.MaritalStatus = maritalStatus;
                person.NationalInsuranceNumber = nationalInsuranceNumber;
                person.NationalInsuranceCodeLetter = nationalInsuranceCodeLetter;
                person.PassportNumber = passportNumber;
                person.TaxCode = taxCode;
                person.MembershipNumber = membershipNumber;
            }

            return success;
        }

        /// <summary>
        /// Updates the record status.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="status">The status.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="auditComment">The audit comment.</param>
        public bool UpdateRecordStatus(int id, RecordStatus status, int modifiedUserId, string auditComment)
        {
            // No in-memory record is passed in, so a caller holding one must refresh it after this
            // succeeds.
            return this._dao.UpdateRecordStatus(id, (byte)status, modifiedUserId, auditComment);
        }

        /// <summary>
        /// Updates the birth date.
        /// </summary>
        /// <param name="person">The person.</param>
        /// <param name="personId">The person identifier.</param>
        /// <param name="day">The day.</param>
        /// <param name="month">The month.</param>
        /// <param name="year">The year.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <returns></returns>
        public bool UpdateBirthDate(IPerson person, int personId, byte? day, byte? month, short? year, int modifiedUserId)
        {
            // As with NameDetailsUpdate, personId is written to the database while the person
            // object is changed, so both must match. Day, month and year are stored separately,
            // and each may be null on its own.
            var success = this._dao.UpdateBirthDate(personId, day, month, year, modifiedUserId);

            if (!success)
            {
                return false;
            }

            person.BirthDay = day;
            person.BirthMonth = month;
            person.BirthYear = year;

            person.ModifiedDateTime = DateTime.Now;
            person.ModifiedUserId = modifiedUserId;

            return true;
        }

        /// <summary>
        /// Updates the professions start date.
        /// </summary>
        /// <param name="person">The person.</param>
        /// <param name="date">The date.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <returns></returns>
        public bool UpdateProfessionStartDate(IPerson person, DateTime? date, int modifiedUserId)
        {
            // This uses the same data-layer call as UpdatePrimaryQualifiedDate, but it also stamps
            // the modifier and the time on the object.
            var success = this._dao.UpdatePrimaryQualifiedDate(person.Id, modifiedUserId, date);

            if (!success)
            {
                return false;
            }

            person.PrimaryQualifiedDate = date;

            person.ModifiedDateTime = DateTime.Now;
            person.ModifiedUserId = modifiedUserId;

            return true;
        }

        /// <summary>
        /// Updates the warning text.
        /// </summary>
        /// <param name="person">The person.</param>
        /// <param name="warningText">The warning text.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        public bool UpdateWarningText(IPerson person, string warningText, int modifiedUserId)
        {
            // On failure the function returns before touching the object, so the warning text
            // shown stays the stored one.
            var success = this._dao.UpdateWarningText(person.Id, warningText, modifiedUserId);

            if (!success)
            {
                return false;
            }

            person.WarningText = warningText;

            person.ModifiedDateTime = DateTime.Now;
            person.ModifiedUserId = modifiedUserId;

            return true;
        }

        /// <summary>
        /// Updates the NI number.
        /// </summary>
        /// <param name="person">The person.</param>
        /// <param name="niNumber">The NI number.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        public bool UpdateNationalInsuranceNumber(IPerson person, string niNumber, int modifiedUserId)
        {
            // Only the number is changed; the code letter kept by PersonalDetailsUpdate is left as
            // it was.
            var success = this._dao.UpdateNationalInsuranceNumber(person.Id, niNumber, modifiedUserId);

            if (!success)
            {
                return false;
            }

            person.NationalInsuranceNumber = niNumber;

            person.ModifiedDateTime = DateTime.Now;
            person.ModifiedUserId = modifiedUserId;

            return true;
        }

        /// <summary>
        /// Returns the base validator to be used by the manager, this being the validator that contains the 
        /// behaviour for all of the base fields of the record
        /// </summary>
        /// <returns>The base field validator corresponding to this manager's base records</returns>
        protected override IBaseDataValidator<IPerson> GetDataValidator()
        {
            // The validator gets this manager, so its checks can call back into the person
            // lookups.
            return new PersonValidator(this);
        }

        protected override bool PerformStatusUpdate(IBaseMainRecord record, int? statusId, int modifiedUserId, bool isAudited, string comment)
        {
            // A null statusId is passed through unchanged to the data layer.
            return this._dao.UpdateStatus(record.Id, statusId, modifiedUserId, isAudited, comment);
        }

        protected override bool PerformAccessGroupUpdate(IBaseMainRecord record, int? accessGroupListItemId, int modifiedUserId, bool isAudited = false, string auditComment = null)
        {
            // A null access group id is passed through unchanged to the data layer.
            return this._dao.UpdateAccessGroup(record.Id, accessGroupListItemId, modifiedUserId, isAudited, auditComment);
        }

        /// <summary>
        /// Performs the type update.
        /// </summary>
        /// <param name="record">The base main record.</param>
        /// <param name="typeId">The type identifier.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="isAudited">if set to <c>true</c> [is audited].</param>
        /// <param name="comment">The comment.</param>
        protected override bool PerformTypeUpdate(IBaseMainRecord record, int? typeId, int modifiedUserId, bool isAudited, string comment)
        {
            // A null typeId is passed through unchanged to the data layer.
            return this._dao.UpdateType(record.Id, typeId, modifiedUserId, isAudited, comment);
        }

        protected override bool AfterInsert(IPersonDto dto, IPerson item)
        {
            // The service is resolved at call time, and the null-conditional call means that when
            // no ITaskEventService is registered the task event is skipped and the insert still
            // counts as successful. The event is raised before the base AfterInsert, so the base
            // result never prevents the event.
            IoC.Resolve<ITaskEventService>()?.CreateTaskEventFromTrigger(DramevioTableId.Person, LastCommittedId, TaskTriggerAreaAction.AddRecord);
            return base.AfterInsert(dto, item);
        }

        /// <summary>
        /// Code to be executed after a successful update.
        /// </summary>
        /// <param name="item">The business object.</param>
        /// <param name="dto">The data transfer object.</param>
        /// <returns>
        /// Returns <c>True</c> if the code executed successfully, or <c>False</c> if the operation failed.
        /// </returns>
        protected override bool AfterUpdate(IPersonDto dto, IPerson item)
        {
            var recordId = LastCommittedId;
            // LastCommittedId is the id the base class recorded for the last commit. A value below
            // 1 means it gives no usable id for this update, so the id is taken from the item
            // instead. If the item is null, the possibly unusable id is still passed to the task
            // event service.
            if (item != null && recordId < 1)
            {
                recordId = item.Id;
            }
            // Like AfterInsert, the event is skipped silently when no service is registered, and
            // it is raised before the base handler.
            IoC.Resolve<ITaskEventService>()?.CreateTaskEventFromTrigger(DramevioTableId.Person, recordId, TaskTriggerAreaAction.EditRecord);
            return base.AfterUpdate(dto, item);
        }

        /// <summary>
        /// Code to be executed after a successful delete.
        /// </summary>
        /// <param name="item">The business object.</param>
        /// <returns>
        /// Returns <c>True</c> if the code executed successfully, or <c>False</c> if the operation failed.
        /// </returns>
        protected override bool AfterDelete(IPerson item)
        {
            // The delete event uses LastCommittedId with no fallback to item.Id, unlike
            // AfterUpdate.
            IoC.Resolve<ITaskEventService>()?.CreateTaskEventFromTrigger(DramevioTableId.Person, LastCommittedId, TaskTriggerAreaAction.DeleteRecord);
            return base.AfterDelete(item);
        }

        /// <summary>
        /// Code to be executed after a successful mark for archive.
        /// </summary>
        /// <param name="item">The business object.</param>
        /// <returns>
        /// Returns <c>True</c> if the code executed successfully, or <c>False</c> if the operation failed.
        /// </returns>
        protected override bool AfterMarkForArchive(IPerson item)
        {
            // Archiving raises the same EditRecord trigger as a normal edit, not a separate
            // archive action, so task rules listening for edits also fire on archive.
            IoC.Resolve<ITaskEventService>()?.CreateTaskEventFromTrigger(DramevioTableId.Person, LastCommittedId, TaskTriggerAreaAction.EditRecord);
            return base.AfterMarkForArchive(item);
        }
    }
}
