/*
 * Maps person records to and from database stored procedures, one procedure per operation. Each
 * public method packs its arguments into a new list of named input parameters and passes it, with
 * a procedure name, to an inherited Execute helper. ExecuteFirst and Execute return mapped DTO
 * rows, ExecuteScalar returns a single value, and ExecuteNonQuery performs a write and returns a
 * bool. The class declares no fields. The only shared state it reads is the current user's id: the
 * basic and duplicate selects take it from the static user proxy, and Delete takes it from the
 * inherited CurrentUserId. The four duplicate-check methods build their parameters through one
 * private helper, which cleans phone, web and email text before sending it. No method here needs
 * another to be called first.
 */
namespace Ixledor.Dramevio.DataAccessObjects
{
	using System;
	using System.Collections.Generic;
	using System.Data;

	using Ixledor.Common.DataProxies;
	using Ixledor.Common.Interfaces.DataAccessObjects;

	using Ixledor.Dramevio.DataTransferObjects;
	using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
	using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
	using Ixledor.Dramevio.Interfaces.People.BusinessObjects;
	using Ixledor.Dramevio.BusinessObjects;

	using Ixledor.Common.BusinessObjects;
	using Ixledor.Dramevio.Helpers;


	/// <summary>
	/// Person-specific data access built on the generic base class, typed to IPersonDto with
	/// PersonDto as the concrete DTO. Besides the Insert, Update and Delete overrides, it offers
	/// many narrow updates. Each of these sends only a handful of values to its own procedure, so a
	/// caller can change one area of a person without building a full IPersonDto.
	/// </summary>
	public class PersonDao : BaseDataAccessObject<IPersonDto, PersonDto>, IPersonDao
	{
		/// <summary>
		/// Passes the data proxy straight to the base class and does nothing else, so the Execute
		/// helpers used below are the only route to the database.
		/// </summary>
		public PersonDao(IDataProxy dataProxy)
			: base(dataProxy)
		{
		}



		/// <summary>
		/// Shares ip_PersonSelect with Select below but returns only the first mapped row. The id
		/// is a non-nullable int here, so this overload always sends a concrete Id value.
		/// </summary>
		public IPersonSelectDto SelectFirst(int id)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
				{
					new DataParameter("Id", id, ParameterDirection.Input)
				};

			// The second type argument names the concrete class to build (PersonSelectDto), and
			// the result is handed back through the IPersonSelectDto interface.
			return this.ExecuteFirst<IPersonSelectDto, PersonSelectDto>("ip_PersonSelect", parameters, CommandType.StoredProcedure, null, null);
		}

		/// <summary>
		/// Takes a nullable id, so a caller can send null as Id to the same procedure SelectFirst
		/// uses. Whatever rows ip_PersonSelect yields for that value are all returned as a
		/// collection, not just the first.
		/// </summary>
		public ICollection<IPersonSelectDto> Select(int? id)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
                {
                    new DataParameter("Id", id, ParameterDirection.Input)
                };

            return this.Execute<IPersonSelectDto, PersonSelectDto>("ip_PersonSelect", parameters, CommandType.StoredProcedure, null, null);
        }

		/// <summary>
		/// Takes the ids as one string that is passed on unchanged. Its format is therefore
		/// whatever ip_PersonBasicSelect expects, and nothing here splits, trims or checks it.
		/// </summary>
		public ICollection<IPersonSelectDto> SelectBasic(string idList)
		{
			// UserId is not an argument but is read from the static user proxy when the list is
			// built. The result therefore depends on whichever user that shared proxy holds at
			// call time.
			IList<IDataParameter> parameters = new List<IDataParameter>
				{
					new DataParameter("IdList", idList, ParameterDirection.Input),
					new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
				};

            return this.Execute<IPersonSelectDto, PersonSelectDto>("ip_PersonBasicSelect", parameters, CommandType.StoredProcedure, null, null);
		}

        /// <summary>
        /// Overload of SelectBasic that targets one record by table and record id instead of an id
        /// list. It sends TableId and RecordId in place of IdList to the same procedure, keeps only
        /// the first mapped row, and still adds the proxy user's id.
        /// </summary>
        public IPersonSelectDto SelectBasic(int recordId, int tableId)
		{
			// The signature takes recordId before tableId, but TableId is added to the list first.
			// Each value stays attached to its own parameter name, so keep name and value together
			// if either order is changed.
			IList<IDataParameter> parameters = new List<IDataParameter>
				{
					new DataParameter("TableId", tableId, ParameterDirection.Input),
					new DataParameter("RecordId", recordId, ParameterDirection.Input),
					new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
				};

			return this.ExecuteFirst<IPersonSelectDto, PersonSelectDto>("ip_PersonBasicSelect", parameters, CommandType.StoredProcedure, null, null);
		}

		/// <summary>
		/// Sends warning text, gender, registration type and primary qualified date in one call.
		/// Gender and the date are nullable, so either can go out as null. registrationType is a
		/// byte and always carries a value from 0 to 255.
		/// </summary>
		public bool PersonAdditionalInfoUpdate(int id, int modifiedUserId, string warningText, int? genderListItemId, byte registrationType, DateTime? primaryQualifiedDate)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
				{
					new DataParameter("Id", id, ParameterDirection.Input),
					new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
					new DataParameter("WarningText", warningText, ParameterDirection.Input),
					new DataParameter("GenderListItemId", genderListItemId, ParameterDirection.Input),
					new DataParameter("RegistrationType", registrationType, ParameterDirection.Input),
                    new DataParameter("PrimaryQualifiedDate", primaryQualifiedDate, ParameterDirection.Input)
				};

			// The bool returned by ExecuteNonQuery is passed straight back to the caller without
			// further checks.
			return this.ExecuteNonQuery("ip_PersonAdditionalInfoUpdate", parameters, CommandType.StoredProcedure, null);
		}




        /// <summary>
        /// Gets the number of records that might possibly be duplicates of the values in parameters.
        /// </summary>
        /// <param name="firstName">The first name.</param>
        /// <param name="lastName">The last name.</param>
        /// <param name="telephone">The telephone.</param>
        /// <param name="webAddress">The web address.</param>
        /// <param name="emailAddress">The email address.</param>
        /// <returns></returns>
        public int SelectPossibleDuplicateCount(string firstName,
                                                string lastName,
                                                string telephone,
                                                string webAddress,
                                                string emailAddress)
        {
            // Counts possible duplicates rather than listing them. It passes false for
            // nameMustMatch explicitly, so the count never asks the procedure for a name match,
            // even though the list method below can.
            return this.ExecuteScalar<int>("ip_PersonDuplicateRecordCountSelect",
                                                GetDuplicateSelectParameters(firstName,
                                                                                lastName,
                                                                                telephone,
                                                                                webAddress,
                                                                                emailAddress,
                                                                                false),
                                                CommandType.StoredProcedure);
        }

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
		public ICollection<IPersonSelectDto> SelectPossibleDuplicate(string firstName,
												string lastName,
												string telephone,
												string webAddress,
												string emailAddress,
												bool nameMustMatch = false)
        {
            // Sends the same cleaned parameter set as the count, but to a procedure that returns
            // rows. nameMustMatch defaults to false, so a caller that omits it sends the same
            // NameMustMatch value as SelectPossibleDuplicateCount.
            return this.Execute<IPersonSelectDto, PersonSelectDto>("ip_PersonPossibleDuplicateSelect",
                                                 this.GetDuplicateSelectParameters(firstName,
                                                                                    lastName,
                                                                                    telephone,
                                                                                    webAddress,
                                                                                    emailAddress,
                                                                                    nameMustMatch),
												CommandType.StoredProcedure, null, null);
		}

		/// <summary>
		/// Writes only the registration type. The same byte also goes out through
		/// PersonAdditionalInfoUpdate, OptionsUpdate, Insert and Update, so several paths here can
		/// set it. The id is sent as PersonId, while most person updates in this class send it as
		/// Id.
		/// </summary>
		public bool UpdateRegistrationType(int personId, byte registrationType, int modifiedUserId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
				{
					new DataParameter("PersonId", personId, ParameterDirection.Input),
					new DataParameter("RegistrationType", registrationType, ParameterDirection.Input),
					new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input)
				};

			return this.ExecuteNonQuery("ip_PersonRegistrationTypeUpdate", parameters, CommandType.StoredProcedure, null);
		}

		/// <summary>
		/// genderListItemId is nullable, so passing null sends a null GenderListItemId to
		/// ip_PersonGenderUpdate. Gender is also sent by NameDetailsUpdate,
		/// PersonAdditionalInfoUpdate and CompanyContactPersonUpdate.
		/// </summary>
		public bool UpdateGender(int personId, int modifiedUserId, int? genderListItemId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>()
			{
				new DataParameter("Id", personId, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				new DataParameter("GenderListItemId", genderListItemId, ParameterDirection.Input)
			};

			return this.ExecuteNonQuery("ip_PersonGenderUpdate", parameters, CommandType.StoredProcedure, null);
		}

		/// <summary>
		/// Has the same parameter list as UpdateSecondaryNationality; only the procedure name
		/// differs, so the choice of method alone decides which nationality is written. A null
		/// nationalityId is sent as given.
		/// </summary>
		public bool UpdatePrimaryNationality(int personId, int modifiedUserId, int? nationalityId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>()
				{
					new DataParameter("Id", personId, ParameterDirection.Input),
					new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
					new DataParameter("NationalityId", nationalityId, ParameterDirection.Input),
				};

			return this.ExecuteNonQuery("ip_PersonPrimaryNationalityUpdate", parameters, CommandType.StoredProcedure, null);
		}

		/// <summary>
		/// Mirror of UpdatePrimaryNationality for the second nationality. OptionsUpdate sets both
		/// nationalities in one call, as PrimaryNationalityId and SecondaryNationalityId.
		/// </summary>
		public bool UpdateSecondaryNationality(int personId, int modifiedUserId, int? nationalityId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>()
				{
					new DataParameter("Id", personId, ParameterDirection.Input),
					new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
					new DataParameter("NationalityId", nationalityId, ParameterDirection.Input),
				};

			return this.ExecuteNonQuery("ip_PersonSecondaryNationalityUpdate", parameters, CommandType.StoredProcedure, null);
		}

        /// <summary>
        /// Sends a nullable date, so null can be written. PersonAdditionalInfoUpdate, Insert and
        /// Update also carry PrimaryQualifiedDate, under the same parameter name.
        /// </summary>
        public bool UpdatePrimaryQualifiedDate(int id, int modifiedUserId, DateTime? date)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
				 {
					new DataParameter("Id", id, ParameterDirection.Input),
					new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
					new DataParameter("PrimaryQualifiedDate", date, ParameterDirection.Input),
				};

			return this.ExecuteNonQuery("ip_PersonPrimaryQualifiedDateUpdate", parameters, CommandType.StoredProcedure, null);
        }

        /// <summary>
        /// Selects the latest CV text.
        /// </summary>
        /// <param name="personId">The person id.</param>
        /// <returns></returns>
		public string SelectLatestCvText(int personId)
        {
            // The list is typed with var here instead of IList, which changes nothing in the call.
            var parameters = new List<IDataParameter>()
                {
                    new DataParameter("PersonId", personId, ParameterDirection.Input)
                };

            // ExecuteScalar<string> yields one value rather than mapped rows, so the CV text comes
            // back as a single string instead of a DTO.
            return this.ExecuteScalar<string>("ip_PersonCurrentOriginalCvTextSelect", parameters, CommandType.StoredProcedure);
        }

		/// <summary>
		/// Sends currencyId alongside the person id. Only the first mapped row is returned, built
		/// as PersonRecordStatistics and exposed through IPersonRecordStatistics.
		/// </summary>
		public IPersonRecordStatistics SelectStatistics(int personId, int currencyId)
		{
			var parameters = new List<IDataParameter>()
			{
				new DataParameter("PersonId", personId, ParameterDirection.Input)
				, new DataParameter("CurrencyId", currencyId, ParameterDirection.Input)
			};

			return this.ExecuteFirst<IPersonRecordStatistics, PersonRecordStatistics>
				("ip_PersonRecordStatisticsSelect", parameters, CommandType.StoredProcedure, null, null);
		}

		public bool UpdateAccessGroup(int personId, int? accessUserGroupId, int modifiedUserId, bool isAudited = false, string auditComment = null)
		{
			// Builds the list with Add calls instead of an initializer; the resulting parameters
			// are the same either way.
			IList<IDataParameter> parameters = new List<IDataParameter>();
			parameters.Add(new DataParameter("Id", personId, ParameterDirection.Input));
			parameters.Add(new DataParameter("AccessUserGroupId", accessUserGroupId, ParameterDirection.Input));
			parameters.Add(new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input));
			// isAudited and auditComment default to false and null. A caller that omits them still
			// sends both parameters, carrying those default values.
			parameters.Add(new DataParameter("isAudited", isAudited, ParameterDirection.Input));
			parameters.Add(new DataParameter("AuditComment", auditComment, ParameterDirection.Input));

			return this.ExecuteNonQuery("ip_PersonAccessGroupUpdate", parameters, CommandType.StoredProcedure, null);
		}

		/// <summary>
		/// The id argument is named applicantId but is sent as Id, the key most person updates here
		/// use. modifiedUserId is nullable, so a null can go out as ModifiedUserId.
		/// </summary>
		public bool UpdateAvailability(int applicantId, DateTime? nextAvailableDate, byte availabilityType, byte noticePeriod, byte noticeInterval, DateTime? immediateDate, int? modifiedUserId, bool isAudited = false, string auditComment = null)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>();
			parameters.Add(new DataParameter("Id", applicantId, ParameterDirection.Input));
			parameters.Add(new DataParameter("NextAvailableDate", nextAvailableDate, ParameterDirection.Input));
			parameters.Add(new DataParameter("AvailabilityType", availabilityType, ParameterDirection.Input));
			parameters.Add(new DataParameter("NoticePeriod", noticePeriod, ParameterDirection.Input));
			parameters.Add(new DataParameter("NoticeInterval", noticeInterval, ParameterDirection.Input));
			// immediateDate is sent under the name LastImmediateAvailableDate, the name Insert and
			// Update use for the same DTO field.
			parameters.Add(new DataParameter("LastImmediateAvailableDate", immediateDate, ParameterDirection.Input));
			parameters.Add(new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input));

			return this.ExecuteNonQuery("ip_PersonAvailabilityUpdate", parameters, CommandType.StoredProcedure, null);
		}

		/// <summary>
		/// typeId and modifiedUserId are nullable, so either can be sent as null. The audit pair is
		/// sent with its defaults when omitted, as in UpdateStatus.
		/// </summary>
		public bool UpdateType(int id, int? typeId, int? modifiedUserId, bool isAudited = false, string auditComment = null)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
				{
					new DataParameter("Id", id, ParameterDirection.Input),
					new DataParameter("TypeListItemId", typeId, ParameterDirection.Input),
					new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
					new DataParameter("isAudited", isAudited, ParameterDirection.Input),
					new DataParameter("AuditComment", auditComment, ParameterDirection.Input),
				};

			return this.ExecuteNonQuery("ip_PersonTypeUpdate", parameters, CommandType.StoredProcedure, null);
		}

		/// <summary>
		/// Unlike UpdateType and UpdateStatus, every argument here is required, including isAudited
		/// and auditComment. A caller must always state both, even if auditComment is null.
		/// </summary>
		public bool UpdateCareLevel(int recordId, int? careerLevelListItemId, int modifiedUserId, bool isAudited, string auditComment)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
                {
                    new DataParameter("Id", recordId, ParameterDirection.Input),
                    new DataParameter("CareerLevelListItemId", careerLevelListItemId, ParameterDirection.Input),
                    new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                    new DataParameter("isAudited", isAudited, ParameterDirection.Input),
                    new DataParameter("AuditComment", auditComment, ParameterDirection.Input),
                };

			return this.ExecuteNonQuery("ip_PersonCareerLevelUpdate", parameters, CommandType.StoredProcedure, null);
		}

		/// <summary>
		/// Same shape as UpdateType, but sends StatusListItemId to ip_PersonStatusUpdate. A null
		/// statusId is passed through unchanged.
		/// </summary>
		public bool UpdateStatus(int id, int? statusId, int? modifiedUserId, bool isAudited = false, string auditComment = null)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
				{
					new DataParameter("Id", id, ParameterDirection.Input),
					new DataParameter("StatusListItemId", statusId, ParameterDirection.Input),
					new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
					new DataParameter("isAudited", isAudited, ParameterDirection.Input),
					new DataParameter("AuditComment", auditComment, ParameterDirection.Input),
				};

			return this.ExecuteNonQuery("ip_PersonStatusUpdate", parameters, CommandType.StoredProcedure, null);
		}

		/// <summary>
		/// Sends title, the three name parts, knownAs and gender together.
		/// CompanyContactPersonUpdate sends the same fields plus birth-date parts to a separate
		/// procedure.
		/// </summary>
		public bool NameDetailsUpdate(int id, int modifiedUserId, string title, string firstName, string middleName, string lastName, string knownAs, int? genderListItemId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
				{
					new DataParameter("Id", id, ParameterDirection.Input),
					new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
					new DataParameter("Title", title, ParameterDirection.Input),
					new DataParameter("FirstName", firstName, ParameterDirection.Input),
					new DataParameter("MiddleName", middleName, ParameterDirection.Input),
					new DataParameter("LastName", lastName, ParameterDirection.Input),
					new DataParameter("KnownAs", knownAs, ParameterDirection.Input),
					new DataParameter("GenderListItemId", genderListItemId, ParameterDirection.Input),
				};

			return this.ExecuteNonQuery("ip_PersonNameDetailsUpdate", parameters, CommandType.StoredProcedure, null);
		}

		/// <summary>
		/// The inactive dates are nullable, so either end can be sent as null. modifiedUserId is
		/// optional and defaults to null; when omitted, ModifiedUserId goes out as null.
		/// </summary>
		public bool UpdateActiveStatus(int id, byte recruitmentExclusionStatus, string inactiveStatusNotes, DateTime? inactiveStartDate, DateTime? inactiveEndDate, int? modifiedUserId = null, bool isAudited = false, string auditComment = null)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("RecruitmentExclusionStatus", recruitmentExclusionStatus, ParameterDirection.Input),
                new DataParameter("InactiveStatusNotes", inactiveStatusNotes, ParameterDirection.Input),
                new DataParameter("InactiveStartDate", inactiveStartDate, ParameterDirection.Input),
                new DataParameter("InactiveEndDate", inactiveEndDate, ParameterDirection.Input),
                new DataParameter("isAudited", isAudited, ParameterDirection.Input),
                new DataParameter("AuditComment", auditComment, ParameterDirection.Input),
            };

			return this.ExecuteNonQuery("ip_PersonActiveStatusUpdate", parameters, CommandType.StoredProcedure, null);
		}

		/// <summary>
		/// shortCommentType is sent with the comment text. Update does not send ShortCommentType,
		/// so this method is the path here for changing it after insert.
		/// </summary>
		public bool UpdateShortComment(int personId, string shortComment, byte shortCommentType, int modifiedUserId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
				{
					new DataParameter("Id", personId, ParameterDirection.Input),
					new DataParameter("ShortComment", shortComment, ParameterDirection.Input),
					new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
					new DataParameter("ShortCommentType", shortCommentType, ParameterDirection.Input)
				};

			return this.ExecuteNonQuery("ip_PersonShortCommentUpdate", parameters, CommandType.StoredProcedure, null);
		}

		/// <summary>
		/// Sends the HTML and plain forms of the profile together in one call, along with a
		/// nullable modifiedUserId.
		/// </summary>
		public bool UpdateProfile(int id, string profileHtml, string profile, int? modifiedUserId = null, bool isAudited = false, string auditComment = null)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
				{
					new DataParameter("Id", id, ParameterDirection.Input),
					new DataParameter("ProfileHtml", profileHtml, ParameterDirection.Input),
					new DataParameter("Profile", profile, ParameterDirection.Input),
					new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				};

			return this.ExecuteNonQuery("ip_PersonProfileUpdate", parameters, CommandType.StoredProcedure, null);
		}

		/// <summary>
		/// Bundles the contact exclusion flags, comments, preferred communication method, both
		/// nationalities, registration type, access group and birth-date parts into one call. Many
		/// of these can also be set one at a time by other methods here.
		/// </summary>
		public bool OptionsUpdate(int id, bool excludeSms, bool excludeEmail, bool excludeLetter, string shortComment,
			string warningText, byte preferredCommunicationMethod, int? primaryNationalityId, int? secondaryNationalityId,
			byte registrationType, int? accessUserGroupId, int? modifiedUserId, int? birthDay, int? birthMonth, int? birthYear, 
			bool isAudited = false, string auditComment = null)
		{
			// The birth parts are int? here, while UpdateBirthDate uses byte? and short?. Nothing
			// in this method checks their range, so a birthMonth of 13 is sent exactly as given.
			IList<IDataParameter> parameters = new List<IDataParameter>
				{
					new DataParameter("Id", id, ParameterDirection.Input),
					new DataParameter("ExcludeSms", excludeSms, ParameterDirection.Input),
					new DataParameter("ExcludeEmail", excludeEmail, ParameterDirection.Input),
					new DataParameter("ExcludeLetter", excludeLetter, ParameterDirection.Input),
					new DataParameter("ShortComment", shortComment, ParameterDirection.Input),
					new DataParameter("WarningText", warningText, ParameterDirection.Input),
					new DataParameter("PreferredCommunicationMethod", preferredCommunicationMethod, ParameterDirection.Input),
					new DataParameter("PrimaryNationalityId", primaryNationalityId, ParameterDirection.Input),
					new DataParameter("SecondaryNationalityId", secondaryNationalityId, ParameterDirection.Input),
					new DataParameter("RegistrationType", registrationType, ParameterDirection.Input),
					new DataParameter("AccessUserGroupId", accessUserGroupId, ParameterDirection.Input),
					new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                    new DataParameter("BirthDay",   birthDay, ParameterDirection.Input),
                    new DataParameter("BirthMonth", birthMonth, ParameterDirection.Input),
                    new DataParameter("BirthYear",  birthYear, ParameterDirection.Input),
                };

			return this.ExecuteNonQuery("ip_PersonOptionsUpdate", parameters, CommandType.StoredProcedure, null);
		}

		/// <summary>
		/// Sends only the three exclusion flags that OptionsUpdate also carries, plus the id and
		/// the nullable modifying user.
		/// </summary>
		public bool MarketingPreferencesUpdate(int id, int? modifiedUserId,
			bool excludeEmail, bool excludeSms, bool excludeLetter)
		{
			// The signature lists email before SMS, but the list adds ExcludeSms first. Each flag
			// is wrapped with its own parameter name, so anyone reordering either list must keep
			// each name with its value.
			IList<IDataParameter> parameters = new List<IDataParameter>
				{
					new DataParameter("Id", id, ParameterDirection.Input),
					new DataParameter("ExcludeSms", excludeSms, ParameterDirection.Input),
					new DataParameter("ExcludeEmail", excludeEmail, ParameterDirection.Input),
					new DataParameter("ExcludeLetter", excludeLetter, ParameterDirection.Input),
					new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                };

			return this.ExecuteNonQuery("ip_PersonMarketingPreferencesUpdate", parameters, CommandType.StoredProcedure, null);
		}

		/// <summary>
		/// Sends student flag, marital status byte, national insurance number and code letter,
		/// passport number, tax code and membership number together. UpdateNationalInsuranceNumber
		/// can send the national insurance number alone.
		/// </summary>
		public bool PersonalDetailsUpdate(int id, int modifiedUserId, bool isStudent, byte maritalStatus, string nationalInsuranceNumber, string nationalInsuranceCodeLetter,
			string passportNumber, string taxCode, string membershipNumber)
		{
			// Apart from Id and ModifiedUserId, these parameter names start with a lower-case
			// letter, unlike most others in this class.
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", id, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				new DataParameter("isStudent", isStudent, ParameterDirection.Input),
				new DataParameter("maritalStatus", maritalStatus, ParameterDirection.Input),
				new DataParameter("nationalInsuranceNumber", nationalInsuranceNumber, ParameterDirection.Input),
				new DataParameter("nationalInsuranceCodeLetter", nationalInsuranceCodeLetter, ParameterDirection.Input),
				new DataParameter("passportNumber", passportNumber, ParameterDirection.Input),
				new DataParameter("taxCode", taxCode, ParameterDirection.Input),
				new DataParameter("membershipNumber", membershipNumber, ParameterDirection.Input),
			};

			return this.ExecuteNonQuery("ip_PersonPersonalDetailsUpdate", parameters, CommandType.StoredProcedure, null);
		}

		/// <summary>
		/// Writes to ip_CompanyContactPersonUpdate rather than a person procedure. The birth parts
		/// are byte?, byte? and short?, so day and month fit 0 to 255 and year fits up to 32767.
		/// </summary>
		public bool CompanyContactPersonUpdate(int id, int modifiedUserId, string title, string firstName, string middleName, string lastName, string knownAs, int? genderListItemId, byte? birthDay, byte? birthMonth, short? birthYear)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
				{
					new DataParameter("Id", id, ParameterDirection.Input),
					new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
					new DataParameter("Title", title, ParameterDirection.Input),
					new DataParameter("FirstName", firstName, ParameterDirection.Input),
					new DataParameter("MiddleName", middleName, ParameterDirection.Input),
					new DataParameter("LastName", lastName, ParameterDirection.Input),
					new DataParameter("KnownAs", knownAs, ParameterDirection.Input),
					new DataParameter("GenderListItemId", genderListItemId, ParameterDirection.Input),
					new DataParameter("BirthDay", birthDay, ParameterDirection.Input),
					new DataParameter("birthMonth", birthMonth, ParameterDirection.Input),
					new DataParameter("birthYear", birthYear, ParameterDirection.Input),
				};

			return this.ExecuteNonQuery("ip_CompanyContactPersonUpdate", parameters, CommandType.StoredProcedure, null);
		}

		/// <summary>
		/// Takes id, niNumber and modifiedUserId in that order but adds them as PersonId,
		/// ModifiedUserId and NationalInsuranceNumber. Each value stays paired with its own name.
		/// </summary>
		public bool UpdateNationalInsuranceNumber(int id,  string niNumber, int modifiedUserId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("PersonId", id, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				new DataParameter("NationalInsuranceNumber", niNumber, ParameterDirection.Input)
			};

			return this.ExecuteNonQuery("ip_PersonPersonalDetailsNationalInsuranceNumberUpdate", parameters,
				CommandType.StoredProcedure, null);
		}






        /// <summary>
        /// Builds the full parameter set from the DTO; a null dto throws as soon as
        /// dto.RecordStatus is read. Compared with Update, it sends CreatedUserId and
        /// ShortCommentType and omits Id, ModifiedUserId, InactiveStartDate and InactiveEndDate.
        /// </summary>
        public override bool Insert(IPersonDto dto)
        {
			IList<IDataParameter> parameters = new List<IDataParameter>
				{
					new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
					new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                    new DataParameter("AccessUserGroupId", dto.AccessUserGroupId, ParameterDirection.Input),

					//PERSON TABLE FIELDS...
					new DataParameter("Title", dto.Title, ParameterDirection.Input),
                    new DataParameter("FirstName", dto.FirstName, ParameterDirection.Input),
                    new DataParameter("MiddleName", dto.MiddleName, ParameterDirection.Input),
                    new DataParameter("LastName", dto.LastName, ParameterDirection.Input),
                    new DataParameter("NextAvailableDate", dto.NextAvailableDate, ParameterDirection.Input),
                    new DataParameter("NoticePeriod", dto.NoticePeriod, ParameterDirection.Input),
                    new DataParameter("NoticeInterval", dto.NoticeInterval, ParameterDirection.Input),
                    new DataParameter("AvailabilityType", dto.AvailabilityType, ParameterDirection.Input),
                    new DataParameter("Profile", dto.Profile, ParameterDirection.Input),
                    new DataParameter("ProfileHtml", dto.ProfileHtml, ParameterDirection.Input),
                    new DataParameter("ShortComment", dto.ShortComment, ParameterDirection.Input),
                    new DataParameter("ShortCommentType", dto.ShortCommentType, ParameterDirection.Input),
                    new DataParameter("LastImmediateAvailableDate", dto.LastImmediateAvailableDate, ParameterDirection.Input),
                    new DataParameter("PrimaryNationalityId", dto.PrimaryNationalityId, ParameterDirection.Input),
                    new DataParameter("SecondaryNationalityId", dto.SecondaryNationalityId, ParameterDirection.Input),
					new DataParameter("TypeListItemId", dto.TypeListItemId, ParameterDirection.Input),
                    new DataParameter("WarningText", dto.WarningText, ParameterDirection.Input),
					new DataParameter("StatusListItemId", dto.StatusListItemId, ParameterDirection.Input),
                    new DataParameter("PreferredCommunicationMethod", dto.PreferredCommunicationMethod, ParameterDirection.Input),
                    new DataParameter("GenderListItemId", dto.GenderListItemId, ParameterDirection.Input),
                    new DataParameter("RegistrationType", dto.RegistrationType, ParameterDirection.Input),
                    new DataParameter("IsCvScanned", dto.IsCvScanned, ParameterDirection.Input),
                    new DataParameter("KnownAs", dto.KnownAs, ParameterDirection.Input),
                    new DataParameter("PrimaryQualifiedDate", dto.PrimaryQualifiedDate, ParameterDirection.Input),
                    new DataParameter("BirthDay", dto.BirthDay, ParameterDirection.Input),
                    new DataParameter("BirthMonth", dto.BirthMonth, ParameterDirection.Input),
                    new DataParameter("BirthYear", dto.BirthYear, ParameterDirection.Input),
                    new DataParameter("RecruitmentExclusionStatus", dto.RecruitmentExclusionStatus, ParameterDirection.Input),
                    new DataParameter("InactiveStatusNotes", dto.InactiveStatusNotes, ParameterDirection.Input),
				};

			// The scalar returned by ip_PersonInsert is written onto the caller's DTO as its id,
			// even when it is zero or negative, so the DTO is changed whether or not the insert
			// counts as a success.
			dto.Id = this.ExecuteScalar<int>("ip_PersonInsert", parameters, CommandType.StoredProcedure, null);

			// Success means only that the returned id is above zero. A scalar of 42 sets dto.Id to
			// 42 and returns true; a scalar of 0 sets dto.Id to 0 and returns false.
			return dto.Id > 0;
        }

        /// <summary>
        /// Sends the whole DTO keyed by dto.Id, with ModifiedUserId in place of CreatedUserId.
        /// Unlike Insert, it includes InactiveStartDate and InactiveEndDate and does not send
        /// ShortCommentType.
        /// </summary>
        public override bool Update(IPersonDto dto)
        {
			IList<IDataParameter> parameters = new List<IDataParameter>
                {
                    new DataParameter("Id", dto.Id, ParameterDirection.Input),
                    new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                    new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
					new DataParameter("AccessUserGroupId", dto.AccessUserGroupId, ParameterDirection.Input),

					//PERSON TABLE FIELDS...
                    new DataParameter("Title", dto.Title, ParameterDirection.Input),
                    new DataParameter("FirstName", dto.FirstName, ParameterDirection.Input),
                    new DataParameter("MiddleName", dto.MiddleName, ParameterDirection.Input),
                    new DataParameter("LastName", dto.LastName, ParameterDirection.Input),
                    new DataParameter("NextAvailableDate", dto.NextAvailableDate, ParameterDirection.Input),
                    new DataParameter("NoticePeriod", dto.NoticePeriod, ParameterDirection.Input),
                    new DataParameter("NoticeInterval", dto.NoticeInterval, ParameterDirection.Input),
                    new DataParameter("AvailabilityType", dto.AvailabilityType, ParameterDirection.Input),
                    new DataParameter("Profile", dto.Profile, ParameterDirection.Input),
                    new DataParameter("ProfileHtml", dto.ProfileHtml, ParameterDirection.Input),
                    new DataParameter("ShortComment", dto.ShortComment, ParameterDirection.Input),
                    new DataParameter("LastImmediateAvailableDate", dto.LastImmediateAvailableDate, ParameterDirection.Input),
                    new DataParameter("PrimaryNationalityId", dto.PrimaryNationalityId, ParameterDirection.Input),
                    new DataParameter("SecondaryNationalityId", dto.SecondaryNationalityId, ParameterDirection.Input),
					new DataParameter("TypeListItemId", dto.TypeListItemId, ParameterDirection.Input),
                    new DataParameter("WarningText", dto.WarningText, ParameterDirection.Input),
					new DataParameter("StatusListItemId", dto.StatusListItemId, ParameterDirection.Input),
                    new DataParameter("PreferredCommunicationMethod", dto.PreferredCommunicationMethod, ParameterDirection.Input),
                    new DataParameter("GenderListItemId", dto.GenderListItemId, ParameterDirection.Input),
                    new DataParameter("RegistrationType", dto.RegistrationType, ParameterDirection.Input),
                    new DataParameter("IsCvScanned", dto.IsCvScanned, ParameterDirection.Input),
                    new DataParameter("KnownAs", dto.KnownAs, ParameterDirection.Input),
                    new DataParameter("InactiveStartDate", dto.InactiveStartDate, ParameterDirection.Input),
                    new DataParameter("InactiveEndDate", dto.InactiveEndDate, ParameterDirection.Input),
                    new DataParameter("PrimaryQualifiedDate", dto.PrimaryQualifiedDate, ParameterDirection.Input),
                    new DataParameter("BirthDay", dto.BirthDay, ParameterDirection.Input),
                    new DataParameter("BirthMonth", dto.BirthMonth, ParameterDirection.Input),
                    new DataParameter("BirthYear", dto.BirthYear, ParameterDirection.Input),
                    new DataParameter("RecruitmentExclusionStatus", dto.RecruitmentExclusionStatus, ParameterDirection.Input),
                    new DataParameter("InactiveStatusNotes", dto.InactiveStatusNotes, ParameterDirection.Input),
				};

			return this.ExecuteNonQuery("ip_PersonUpdate", parameters, CommandType.StoredProcedure, null);
        }

        /// <summary>
        /// Reads only dto.Id from the DTO. The user id comes from the inherited CurrentUserId, not
        /// from the DTO's own user fields.
        /// </summary>
        public override bool Delete(IPersonDto dto)
        {
			IList<IDataParameter> parameters = new List<IDataParameter>
                {
                    new DataParameter("Id", dto.Id, ParameterDirection.Input),
                    new DataParameter("UserId", this.CurrentUserId, ParameterDirection.Input)
                };

			return this.ExecuteNonQuery("ip_PersonDelete", parameters, CommandType.StoredProcedure, null);
        }
		


        /// <summary>
        /// Gets the number of records that might possibly be duplicate contacts of the values in parameters.
        /// </summary>
        /// <param name="firstName">The first name.</param>
        /// <param name="lastName">The last name.</param>
        /// <param name="telephone">The telephone.</param>
        /// <param name="webAddress">The web address.</param>
        /// <param name="emailAddress">The email address.</param>
        /// <returns></returns>
        public int SelectPossibleContactDuplicateCount(string firstName,
                                                string lastName,
                                                string telephone,
                                                string webAddress,
                                                string emailAddress)
        {
            // Contact counterpart of SelectPossibleDuplicateCount. It sends the same cleaned
            // parameters with NameMustMatch false to ip_ContactDuplicateRecordCountSelect.
            return this.ExecuteScalar<int>("ip_ContactDuplicateRecordCountSelect",
                                                GetDuplicateSelectParameters(firstName,
                                                                                lastName,
                                                                                telephone,
                                                                                webAddress,
                                                                                emailAddress,
                                                                                false),
                                                CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects a collection of possible people that might be duplicate contacts of the values in parameters.
        /// </summary>
        /// <param name="firstName">The first name.</param>
        /// <param name="lastName">The last name.</param>
        /// <param name="telephone">The telephone.</param>
        /// <param name="webAddress">The web address.</param>
        /// <param name="emailAddress">The email address.</param>
        /// <returns></returns>
		public ICollection<IPersonSelectDto> SelectPossibleContactDuplicate(string firstName,
												string lastName,
												string telephone,
												string webAddress,
												string emailAddress)
        {
            // This method has no nameMustMatch argument, so the helper's default of false is
            // always sent as NameMustMatch for contact duplicate lists.
            return this.Execute<IPersonSelectDto, PersonSelectDto>("ip_ContactPossibleDuplicateSelect",
                                                 this.GetDuplicateSelectParameters(firstName,
                                                                                    lastName,
                                                                                    telephone,
                                                                                    webAddress,
                                                                                    emailAddress),
												CommandType.StoredProcedure, null, null);
		}

        /// <summary>
        /// Gets the duplicate select parameters.
        /// </summary>
        /// <param name="firstName">The first name.</param>
        /// <param name="lastName">The last name.</param>
        /// <param name="telephone">The telephone.</param>
        /// <param name="webAddress">The web address.</param>
        /// <param name="emailAddress">The email address.</param>
		/// <param name="nameMustMatch">Whether the first name and last name must be found and match</param>
        /// <returns></returns>
        private IList<IDataParameter> GetDuplicateSelectParameters(string firstName, 
																string lastName, 
																string telephone,
                                                                string webAddress, 
                                                                string emailAddress, 
																bool nameMustMatch = false)
        {
            // Names are sent unchanged. Telephone, web address and email first pass through
            // SearchHelper cleaning; the meaning of the true flags on the phone and email calls
            // lies in SearchHelper. UserId comes from the static user proxy. All four duplicate
            // procedures receive this same list, so adding, removing or renaming a parameter here
            // changes what every one of them gets.
            return new List<IDataParameter>
				{
					new DataParameter("FirstName", firstName, ParameterDirection.Input),
					new DataParameter("LastName", lastName, ParameterDirection.Input),
					new DataParameter("Telephone", SearchHelper.GetCleanSearchPhoneNumberText(telephone, true), ParameterDirection.Input),
                    new DataParameter("WebAddress", SearchHelper.GetCleanSearchWebAddressText(webAddress), ParameterDirection.Input),
                    new DataParameter("EmailAddress", SearchHelper.GetCleanSearchEmailText(emailAddress, true), ParameterDirection.Input),
					new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
					new DataParameter("NameMustMatch", nameMustMatch, ParameterDirection.Input),
				};
        }

        /// <summary>
        /// Sends AuditComment with no isAudited flag. auditComment has no default, so callers must
        /// always pass it, even if only as null.
        /// </summary>
        public bool UpdateRecordStatus(int id, byte status, int modifiedUserId, string auditComment)
        {
			IList<IDataParameter> parameters = new List<IDataParameter>
				{
					new DataParameter("Id", id, ParameterDirection.Input),
					new DataParameter("RecordStatus", status, ParameterDirection.Input),
					new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
					new DataParameter("AuditComment", auditComment, ParameterDirection.Input)
				};

			return this.ExecuteNonQuery("ip_PersonRecordStatusUpdate", parameters, CommandType.StoredProcedure, null);
        }


        /// <summary>
        /// Sends the date parts as Day, Month and Year rather than BirthDay, BirthMonth and
        /// BirthYear. Each part is nullable, so a day and month with a null year can be sent.
        /// Nothing here checks that the parts form a real date: day 31 with month 2 goes out as
        /// given.
        /// </summary>
        public bool UpdateBirthDate(int id, byte? day, byte? month, short? year, int modifiedUserId)
        {
			IList<IDataParameter> parameters = new List<IDataParameter>
				{
					new DataParameter("Id", id, ParameterDirection.Input),
                    new DataParameter("Day", day, ParameterDirection.Input),
                    new DataParameter("Month", month, ParameterDirection.Input),
                    new DataParameter("Year", year, ParameterDirection.Input),
					new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input)
				};

			return this.ExecuteNonQuery("ip_PersonBirthDateUpdate", parameters, CommandType.StoredProcedure, null);
        }




        /// <summary>
        /// excludeCvMarketing is a separate flag. Neither OptionsUpdate nor
        /// MarketingPreferencesUpdate sends it, so this method is the only one here that writes it.
        /// </summary>
        public bool UpdateMarketingExclusion(int id, bool excludeCvMarketing, int modifiedUserId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
					{
						new DataParameter("Id", id, ParameterDirection.Input),
						new DataParameter("excludeCvMarketing", excludeCvMarketing, ParameterDirection.Input),
						new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
					};

            return this.ExecuteNonQuery("ip_PersonExcludeCvMarketingUpdate", parameters, CommandType.StoredProcedure, null);
        }

        /// <summary>
        /// Warning text is also sent by PersonAdditionalInfoUpdate, OptionsUpdate, Insert and
        /// Update. This method changes it alone, through ip_PersonWarningUpdate.
        /// </summary>
        public bool UpdateWarningText(int id, string warningText, int modifiedUserId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
                {
                    new DataParameter("Id", id, ParameterDirection.Input),
                    new DataParameter("WarningText", warningText, ParameterDirection.Input),
                    new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input)
                };

			return this.ExecuteNonQuery("ip_PersonWarningUpdate", parameters, CommandType.StoredProcedure, null);
        }
    }
}
