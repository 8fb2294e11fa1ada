/*
 * Maps applicant records to and from stored procedures. Each method packs its arguments into a
 * list of named input DataParameter objects, then hands that list and a procedure name to one of
 * the inherited Execute, ExecuteFirst, ExecuteScalar or ExecuteNonQuery helpers. Reads return
 * IApplicantSelectDto results built from ApplicantSelectDto, or a statistics object; writes return
 * a new id or a success flag. Some reads add the signed-in user's id from the static
 * StaticUserProxy, so a user must be set before calling them. Insert and Update take user ids from
 * the dto, and the Super methods take them as arguments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.Interfaces.Applicants.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.BusinessObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
	/// <summary>
	/// The two generic arguments give the base class the interface type that the overridden Insert
	/// and Update receive, paired with the concrete ApplicantDto class. IApplicantDao is the
	/// contract that callers see.
	/// </summary>
	public class ApplicantDao : Ixledor.Common.DataProxies.BaseDataAccessObject<Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects.IApplicantDto,
		Ixledor.Dramevio.DataTransferObjects.ApplicantDto>, Ixledor.Dramevio.Interfaces.Applicants.DataAccessObjects.IApplicantDao
	{
		/// <summary>
		/// Both arguments go straight to the base class. No method in this class reads the userId
		/// given here; user ids come from StaticUserProxy, from dto fields or from explicit
		/// arguments.
		/// </summary>
		public ApplicantDao(Ixledor.Common.Interfaces.DataAccessObjects.IDataProxy dataProxy, int? userId)
			: base(dataProxy, userId)
		{
		}

		/// <summary>
		/// Reads one applicant by id through ip_ApplicantSingleRecordSelect and returns the first
		/// mapped result. isApi defaults to false, so ordinary callers get the user check described
		/// below.
		/// </summary>
		public IApplicantSelectDto SelectFirst(int id, bool isApi = false)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>()
			{
				new DataParameter("Id", id, ParameterDirection.Input)
			};

			// The API path leaves out the UserId parameter entirely. This means the single-record
			// lookup never touches StaticUserProxy, so no signed-in user is needed. Every other
			// select here reads StaticUserProxy.UserProxy.User.Id (Select only when its userId is
			// null) and would fail with a null reference if no user were set.
			if (!isApi)
			{
				// Runs only when isApi is false. For example, user 7 asking for applicant 42 sends
				// Id 42 and UserId 7.
				parameters.Add(new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input));
			}

			// ExecuteFirst is given the interface type to return and ApplicantSelectDto as the
			// concrete type to build. The other applicant reads in this class use the same pair.
			return ExecuteFirst<Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects.IApplicantSelectDto, Ixledor.Dramevio.DataTransferObjects.ApplicantSelectDto>("ip_ApplicantSingleRecordSelect", parameters);
		}

		/// <summary>
		/// Reads the record-card data for one applicant. The id is sent under the name PersonId,
		/// not Id, which is the same name Update uses for dto.Id. No UserId is added, so this read
		/// works without a signed-in user.
		/// </summary>
		public IApplicantSelectDto SelectRecordCard(int id)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>()
			{
				new DataParameter("PersonId", id, ParameterDirection.Input)
			};
			// Like SelectFirst, this returns only the first mapped result from the procedure.
			return ExecuteFirst<Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects.IApplicantSelectDto, Ixledor.Dramevio.DataTransferObjects.ApplicantSelectDto>("ip_ApplicantRecordCardSelect", parameters);
		}

		/// <summary>
		/// Free-text search over applicants. The two associated-user flags appear in the list in
		/// the opposite order to the arguments. isAssociatedUserOwner feeds
		/// IncludeAssociatedOwnerUser and isAssociatedUserCreator feeds
		/// IncludeAssociatedCreatedUser, so any reordering must keep each value with its own name.
		/// associatedUserId may be null.
		/// </summary>
		public ICollection<IApplicantSelectDto> SelectAdvancedFind(string searchText, bool includeArchived, int? associatedUserId, bool isAssociatedUserCreator, bool isAssociatedUserOwner)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>()
            {
				new DataParameter("SearchText", searchText, ParameterDirection.Input),
				new DataParameter("IncludeArchived", includeArchived, ParameterDirection.Input),
				new DataParameter("AssociatedUserId", associatedUserId, ParameterDirection.Input),
				new DataParameter("IncludeAssociatedOwnerUser", isAssociatedUserOwner, ParameterDirection.Input),
				new DataParameter("IncludeAssociatedCreatedUser", isAssociatedUserCreator, ParameterDirection.Input),
				new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
			};

			// Execute returns an ICollection of every mapped result, whereas ExecuteFirst returns
			// a single one.
			return Execute<Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects.IApplicantSelectDto, Ixledor.Dramevio.DataTransferObjects.ApplicantSelectDto>("ip_ApplicantAdvancedFindSelect", parameters);
		}

		/// <summary>
		/// Lists applicants with optional filters. userId replaces the signed-in user. A value of 5
		/// is sent as UserId 5 and StaticUserProxy is never read; null falls back to the current
		/// user's id. appIds is one string sent as Ids, so any set of ids must already be joined
		/// into the form the procedure reads. auditSinceDateTime defaults to null.
		/// </summary>
		public ICollection<IApplicantSelectDto> Select(bool cvScanOnly, bool personSubmissionsOnly, int? personSubmissionCompanyId, int? personSubmissionCompanyContactId, int? userId, string appIds, DateTime? auditSinceDateTime = null)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>()
			{
				new DataParameter("CvScanOnly", cvScanOnly, ParameterDirection.Input),
				new DataParameter("PersonSubmissionsOnly", personSubmissionsOnly, ParameterDirection.Input),
				new DataParameter("PersonSubmissionCompanyId", personSubmissionCompanyId, ParameterDirection.Input),
				new DataParameter("PersonSubmissionCompanyContactId", personSubmissionCompanyContactId, ParameterDirection.Input),
				new DataParameter("UserId", userId ?? StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
				new DataParameter("Ids", appIds, ParameterDirection.Input),
				new DataParameter("AuditSinceDateTime", auditSinceDateTime, ParameterDirection.Input)
			};

			// Returns all mapped results from ip_ApplicantSelect as a collection.
			return Execute<Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects.IApplicantSelectDto, Ixledor.Dramevio.DataTransferObjects.ApplicantSelectDto>("ip_ApplicantSelect", parameters);
		}

		/// <summary>
		/// Finds applicants for the availability search. Each argument goes out under a fixed name
		/// that must match the procedure exactly; for example, includeRelocation is sent as
		/// IncludeRelocations. geoLocationDistance is a plain int, so a number is sent even when
		/// geoLocationId is null. The applicant type, record group and keyword id lists are strings
		/// passed through unchanged, and either available date may be null.
		/// </summary>
		public ICollection<IApplicantSelectDto> SelectAvailable(string applicantTypeIds, string recordGroupsIds, string keywordIds, bool includeArchived, int? singleCombinedKeywordId, int? singleKeywordCombinationId, int? geoLocationId, int geoLocationDistance, int? searchId, bool excludeOnlyPerm, int? locationId, bool includeWithNoLocation, bool includeRelocation, bool excludeCurrentlyWorking, bool ignorePreviousHistory, DateTime? availableStartDate, DateTime? availableEndDate)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>()
			{
				new DataParameter("ApplicantTypeIds", applicantTypeIds, ParameterDirection.Input),
				new DataParameter("RecordGroupsIds", recordGroupsIds, ParameterDirection.Input),
				new DataParameter("KeywordIds", keywordIds, ParameterDirection.Input),
				new DataParameter("IncludeArchived", includeArchived, ParameterDirection.Input),
				new DataParameter("SingleCombinedKeywordId", singleCombinedKeywordId, ParameterDirection.Input),
				new DataParameter("SingleKeywordCombinationId", singleKeywordCombinationId, ParameterDirection.Input),
				new DataParameter("GeoLocationId", geoLocationId, ParameterDirection.Input),
				new DataParameter("GeoLocationDistance", geoLocationDistance, ParameterDirection.Input),
				new DataParameter("SearchId", searchId, ParameterDirection.Input),
				new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
				new DataParameter("ExcludeOnlyPerm", excludeOnlyPerm, ParameterDirection.Input),
				new DataParameter("LocationId", locationId, ParameterDirection.Input),
				new DataParameter("IncludeWithNoLocation", includeWithNoLocation, ParameterDirection.Input),
				new DataParameter("IncludeRelocations", includeRelocation, ParameterDirection.Input),
				new DataParameter("ExcludeCurrentlyWorking", excludeCurrentlyWorking, ParameterDirection.Input),
				new DataParameter("IgnorePreviousHistory", ignorePreviousHistory, ParameterDirection.Input),
				new DataParameter("AvailableStartDate", availableStartDate, ParameterDirection.Input),
				new DataParameter("AvailableEndDate", availableEndDate, ParameterDirection.Input)
			};

			// The UserId in the list above reads StaticUserProxy unconditionally, so this call
			// needs a signed-in user.
			return Execute<Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects.IApplicantSelectDto, Ixledor.Dramevio.DataTransferObjects.ApplicantSelectDto>("ip_ApplicantAvailableSelect", parameters);
		}

		/// <summary>
		/// Reads statistics for one person in the given currency. Unlike the other reads, the
		/// result is built as the PersonRecordStatistics business object and returned as
		/// IPersonRecordStatistics. No user id is sent.
		/// </summary>
		public Ixledor.Dramevio.Interfaces.People.BusinessObjects.IPersonRecordStatistics SelectStatistics(int personId, int currencyId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>()
			{
				new DataParameter("PersonId", personId, ParameterDirection.Input),
				new DataParameter("CurrencyId", currencyId, ParameterDirection.Input)
			};
			// ExecuteFirst is used here with a business-object pair rather than the DTO pair.
			return ExecuteFirst<Ixledor.Dramevio.Interfaces.People.BusinessObjects.IPersonRecordStatistics, PersonRecordStatistics>("ip_PersonRecordStatisticsSelect", parameters);
		}

		/// <summary>
		/// Creates an applicant from the dto. The creating user comes from dto.CreatedUserId, not
		/// from the signed-in user. Besides the person's own fields, this list sends the link
		/// strings RecordGroupIds, OwnerIds, FaoIds and SourceIds, none of which Update sends.
		/// </summary>
		public override bool Insert(IApplicantDto dto)
		{
			// Parameter names must match ip_ApplicantRecordInsert; they are bound by the names
			// written here.
			IList<IDataParameter> parameters = new List<IDataParameter>()
			{
				new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
				new DataParameter("AccessUserGroupId", dto.AccessUserGroupId, ParameterDirection.Input),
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
				new DataParameter("LastContactedDateTime", dto.LastContactedDateTime, ParameterDirection.Input),
				new DataParameter("GenderListItemId", dto.GenderListItemId, ParameterDirection.Input),
                new DataParameter("RegistrationType", dto.RegistrationType, ParameterDirection.Input),
				new DataParameter("IsCvScanned", dto.IsCvScanned, ParameterDirection.Input),
				new DataParameter("RecordGroupIds", dto.RecordGroupIds, ParameterDirection.Input),
				new DataParameter("OwnerIds", dto.OwnerIds, ParameterDirection.Input),
				new DataParameter("FaoIds", dto.FaoIds, ParameterDirection.Input),
				new DataParameter("SourceIds", dto.SourceIds, ParameterDirection.Input),
				new DataParameter("KnownAs", dto.KnownAs, ParameterDirection.Input),
				new DataParameter("BirthDay", dto.BirthDay, ParameterDirection.Input),
				new DataParameter("BirthMonth", dto.BirthMonth, ParameterDirection.Input),
				new DataParameter("BirthYear", dto.BirthYear, ParameterDirection.Input)
			};

			// Run stored procedure
			dto.Id = ExecuteScalar<int>("ip_ApplicantRecordInsert", parameters);
			// The scalar is written to dto.Id before this check, so the dto holds whatever came
			// back, even on failure. A result of 1234 sets Id to 1234 and returns true; a result
			// of 0 sets Id to 0 and returns false.
			return (dto.Id > 0);
		}


        /// <summary>
        /// Saves changes to an existing applicant, keyed by dto.Id sent as PersonId. It adds
        /// RecordStatus and ModifiedUserId, and leaves out CreatedUserId, RecordGroupIds, OwnerIds,
        /// FaoIds and SourceIds. Those values in the dto are therefore not passed on by this
        /// method.
        /// </summary>
        public override bool Update(IApplicantDto dto)
		{
			// PersonId must be the id of an existing record; this method never sets dto.Id.
			IList<IDataParameter> parameters = new List<IDataParameter>()
			{
				new DataParameter("PersonId", dto.Id, ParameterDirection.Input),
				new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
				new DataParameter("AccessUserGroupId", dto.AccessUserGroupId, ParameterDirection.Input),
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
				new DataParameter("LastContactedDateTime", dto.LastContactedDateTime, ParameterDirection.Input),
				new DataParameter("GenderListItemId", dto.GenderListItemId, ParameterDirection.Input),
				new DataParameter("RegistrationType", dto.RegistrationType, ParameterDirection.Input),
				new DataParameter("IsCvScanned", dto.IsCvScanned, ParameterDirection.Input),
				new DataParameter("KnownAs", dto.KnownAs, ParameterDirection.Input),
				new DataParameter("BirthDay", dto.BirthDay, ParameterDirection.Input),
				new DataParameter("BirthMonth", dto.BirthMonth, ParameterDirection.Input),
				new DataParameter("BirthYear", dto.BirthYear, ParameterDirection.Input)
			};

			// Returns the bool that the base ExecuteNonQuery reports, and leaves the dto
			// unchanged.
			return ExecuteNonQuery("ip_ApplicantRecordUpdate", parameters);
		}

		/// <summary>
		/// Writes a complete applicant in one procedure call. This includes linked data passed as
		/// XML strings (addresses, communications, documents, keywords, locations, industries,
		/// sources, owners, placement history, marketing preferences), the parsed CV with its
		/// parser type, and a job id list. All user ids and timestamps come from the caller, so no
		/// signed-in user is needed. updatePersonId defaults to null and is sent as UpdatePersonId.
		/// </summary>
		public int SuperInsert(int createdUserId, DateTime? createdDateTime, int? modifiedUserId, DateTime? modifiedDateTime, int? accessUserGroupId, string title, string firstName, string middleName, string lastName, DateTime? nextAvailableDate, int? noticePeriod, byte? noticeInterval, byte? availabilityType, string profile, string profileHtml, string shortComment, byte shortCommentType, int? primaryNationalityId, int? typeListItemId, int? statusListItemId, int? genderListItemId, byte registrationType, string knownAs, DateTime? primaryQualifiedDate, byte? birthDay, byte? birthMonth, int? birthYear, string recordGroupIdList, string cvParsedData, int cvParserType, byte documentEncryptionVersion, byte documentCompressionVersion, string workPreferencesXmlData, string keywordRecordLinkXmlData, string customFieldXmlData, string addressXmlData, string locationRecordLinkXmlData, string industryRecordLinkXmlData, string communicationXmlData, string documentXmlData, string recordSourceXmlData, string recordOwnerXmlData, string placementHistoryXmlData, string marketingPreferenceXmlData, string jobIdList, int? updatePersonId = null)
		{
			// Names here are specific to ip_ApplicantSuperInsert. This list sends
			// MarketingPreferencesXmlData while SuperUpdate sends MarketingPreferenceXmlData, so
			// each spelling must stay with its own procedure. The list order also differs from the
			// signature: workPreferencesXmlData comes earlier in the arguments. The id from
			// ExecuteScalar is returned as is, with none of Insert's positive check, so callers
			// must test it themselves.
			IList<IDataParameter> parameters = new List<IDataParameter>()
			{
				new DataParameter("CreatedUserId", createdUserId, ParameterDirection.Input),
				new DataParameter("CreatedDateTime", createdDateTime, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				new DataParameter("ModifiedDateTime", modifiedDateTime, ParameterDirection.Input),
				new DataParameter("AccessUserGroupId", accessUserGroupId, ParameterDirection.Input),
				new DataParameter("Title", title, ParameterDirection.Input),
				new DataParameter("FirstName", firstName, ParameterDirection.Input),
                new DataParameter("MiddleName", middleName, ParameterDirection.Input),
				new DataParameter("LastName", lastName, ParameterDirection.Input),
				new DataParameter("NextAvailableDate", nextAvailableDate, ParameterDirection.Input),
				new DataParameter("NoticePeriod", noticePeriod, ParameterDirection.Input),
				new DataParameter("NoticeInterval", noticeInterval, ParameterDirection.Input),
				new DataParameter("AvailabilityType", availabilityType, ParameterDirection.Input),
				new DataParameter("Profile", profile, ParameterDirection.Input),
                new DataParameter("ProfileHtml", profileHtml, ParameterDirection.Input),
				new DataParameter("ShortComment", shortComment, ParameterDirection.Input),
				new DataParameter("ShortCommentType", shortCommentType, ParameterDirection.Input),
				new DataParameter("PrimaryNationalityId", primaryNationalityId, ParameterDirection.Input),
				new DataParameter("TypeListItemId", typeListItemId, ParameterDirection.Input),
				new DataParameter("StatusListItemId", statusListItemId, ParameterDirection.Input),
				new DataParameter("GenderListItemId", genderListItemId, ParameterDirection.Input),
				new DataParameter("RegistrationType", registrationType, ParameterDirection.Input),
				new DataParameter("KnownAs", knownAs, ParameterDirection.Input),
				new DataParameter("PrimaryQualifiedDate", primaryQualifiedDate, ParameterDirection.Input),
				new DataParameter("BirthDay", birthDay, ParameterDirection.Input),
				new DataParameter("BirthMonth", birthMonth, ParameterDirection.Input),
				new DataParameter("BirthYear", birthYear, ParameterDirection.Input),
				new DataParameter("RecordGroupIdList", recordGroupIdList, ParameterDirection.Input),
				new DataParameter("DocumentEncryptionVersion", documentEncryptionVersion, ParameterDirection.Input),
				new DataParameter("DocumentCompressionVersion", documentCompressionVersion, ParameterDirection.Input),
				new DataParameter("KeywordRecordLinkXmlData", keywordRecordLinkXmlData, ParameterDirection.Input),
				new DataParameter("CustomFieldXmlData", customFieldXmlData, ParameterDirection.Input),
				new DataParameter("AddressXmlData", addressXmlData, ParameterDirection.Input),
				new DataParameter("WorkPreferencesXmlData", workPreferencesXmlData, ParameterDirection.Input),
				new DataParameter("LocationRecordLinkXmlData", locationRecordLinkXmlData, ParameterDirection.Input),
				new DataParameter("IndustryRecordLinkXmlData", industryRecordLinkXmlData, ParameterDirection.Input),
				new DataParameter("CommunicationXmlData", communicationXmlData, ParameterDirection.Input),
				new DataParameter("DocumentXmlData", documentXmlData, ParameterDirection.Input),
				new DataParameter("RecordSourceXmlData", recordSourceXmlData, ParameterDirection.Input),
				new DataParameter("RecordOwnerXmlData", recordOwnerXmlData, ParameterDirection.Input),
				new DataParameter("PlacementHistoryXmlData", placementHistoryXmlData, ParameterDirection.Input),
				new DataParameter("MarketingPreferencesXmlData", marketingPreferenceXmlData, ParameterDirection.Input),
				new DataParameter("CvParsedData", cvParsedData, ParameterDirection.Input),
				new DataParameter("CvParserType", cvParserType, ParameterDirection.Input),
				new DataParameter("JobIdList", jobIdList, ParameterDirection.Input),
				new DataParameter("UpdatePersonId", updatePersonId, ParameterDirection.Input)
			};

			// Run stored procedure
			return ExecuteScalar<int>("ip_ApplicantSuperInsert", parameters);
		}

		/// <summary>
		/// Reads applicants for API callers through api_ApplicantFromCriteriaSelect rather than an
		/// ip_ procedure. Every argument is optional. includeArchived is a nullable bool that
		/// defaults to false, not null. startRow and endRow are forwarded unchanged. No UserId is
		/// sent, so no signed-in user is needed.
		/// </summary>
		public ICollection<IApplicantSelectDto> ApiFromCriteriaSelect(DateTime? createdFromDateTime = null, DateTime? createdToDateTime = null, DateTime? modifiedFromDateTime = null, DateTime? modifiedToDateTime = null, string createdUserIdList = null, string statusIdList = null, bool? includeArchived = false, int? startRow = null, int? endRow = null)
		{
			// Some names here start in lower case (modifiedFromDateTime, modifiedToDateTime,
			// createdUserIdList), and they are sent exactly as written.
			IList<IDataParameter> parameters = new List<IDataParameter>()
			{
				new DataParameter("CreatedFromDateTime", createdFromDateTime, ParameterDirection.Input),
				new DataParameter("CreatedToDateTime", createdToDateTime, ParameterDirection.Input),
				new DataParameter("modifiedFromDateTime", modifiedFromDateTime, ParameterDirection.Input),
				new DataParameter("modifiedToDateTime", modifiedToDateTime, ParameterDirection.Input),
				new DataParameter("createdUserIdList", createdUserIdList, ParameterDirection.Input),
				new DataParameter("StatusIdList", statusIdList, ParameterDirection.Input),
				new DataParameter("IncludeArchived", includeArchived, ParameterDirection.Input),
				new DataParameter("StartRow", startRow, ParameterDirection.Input),
				new DataParameter("EndRow", endRow, ParameterDirection.Input)
			};

			// Returns every mapped result as a collection, using the same DTO pair as the other
			// applicant reads.
			return Execute<Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects.IApplicantSelectDto, Ixledor.Dramevio.DataTransferObjects.ApplicantSelectDto>("api_ApplicantFromCriteriaSelect", parameters);
		}

		/// <summary>
		/// Updates an existing applicant in one call. It covers name and birth fields, an applied
		/// status, keyword ids to add and to remove, applied job ids, default communication links,
		/// and XML for communications, the CV document, record sources and marketing preferences.
		/// modifiedUserId comes before applicantId in the signature, and documentCompressionVersion
		/// before documentEncryptionVersion, so positional callers must follow the signature rather
		/// than this list. applicantBirthYear is a short? here, but birthYear is an int? in
		/// SuperInsert.
		/// </summary>
		public bool SuperUpdate(int modifiedUserId, int applicantId, string applicantTitle, string applicantFirstName, string applicantMiddleName, string applicantLastName, string applicantKnownAs, byte? applicantBirthDay, byte? applicantBirthMonth, short? applicantBirthYear, int? appliedStatusListItemId, byte documentCompressionVersion, byte documentEncryptionVersion, string keywordAddIdList, string keywordRemoveIdList, string appliedJobIdList, string defaultCommunicationLinkIdList, string communicationXmlData, string cvDocumentXmlData, string recordSourceXmlData, string marketingPreferenceXmlData)
		{
			// Some arguments are renamed on the way: applicantId becomes PersonId,
			// appliedJobIdList becomes AppliedToJobIdList and cvDocumentXmlData becomes
			// DocumentXmlData. The comma after the last entry is allowed in a C# collection
			// initializer.
			IList<IDataParameter> parameters = new List<IDataParameter>()
			{
				new DataParameter("PersonId", applicantId, ParameterDirection.Input),
				new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
				new DataParameter("Title", applicantTitle, ParameterDirection.Input),
				new DataParameter("FirstName", applicantFirstName, ParameterDirection.Input),
				new DataParameter("MiddleName", applicantMiddleName, ParameterDirection.Input),
				new DataParameter("LastName", applicantLastName, ParameterDirection.Input),
				new DataParameter("KnownAs", applicantKnownAs, ParameterDirection.Input),
				new DataParameter("BirthDay", applicantBirthDay, ParameterDirection.Input),
				new DataParameter("BirthMonth", applicantBirthMonth, ParameterDirection.Input),
				new DataParameter("BirthYear", applicantBirthYear, ParameterDirection.Input),
				new DataParameter("AppliedStatusListItemId", appliedStatusListItemId, ParameterDirection.Input),
				new DataParameter("DocumentEncryptionVersion", documentEncryptionVersion, ParameterDirection.Input),
				new DataParameter("DocumentCompressionVersion", documentCompressionVersion, ParameterDirection.Input),
				new DataParameter("KeywordAddIdList", keywordAddIdList, ParameterDirection.Input),
				new DataParameter("KeywordRemoveIdList", keywordRemoveIdList, ParameterDirection.Input),
				new DataParameter("AppliedToJobIdList", appliedJobIdList, ParameterDirection.Input),
				new DataParameter("DefaultCommunicationLinkIdList", defaultCommunicationLinkIdList, ParameterDirection.Input),
				new DataParameter("CommunicationXmlData", communicationXmlData, ParameterDirection.Input),
				new DataParameter("DocumentXmlData", cvDocumentXmlData, ParameterDirection.Input),
				new DataParameter("RecordSourceXmlData", recordSourceXmlData, ParameterDirection.Input),
				new DataParameter("MarketingPreferenceXmlData", marketingPreferenceXmlData, ParameterDirection.Input),

			};

			// Returns the base ExecuteNonQuery result. Unlike Insert and SuperInsert, no id comes
			// back, so the caller must already hold applicantId.
			return ExecuteNonQuery("ip_ApplicantSuperUpdate", parameters);
		}
	}
}
