namespace Ixledor.Dramevio.Lib.Common
{
	/// <summary>
	/// Table ids, stored and sent to the database as numbers. A member whose number the code fixes
	/// (a manager's TableId, a comment, an SQL string) carries it, with where it comes from; the
	/// others take numbers that no table id in the code uses.
	/// </summary>
	public enum DramevioTableId
	{
		Invalid = -1, // an invalid table: below every table id
		None = 0, // no table: validators refuse it on a new record, whose table id is 0
		NotDefined = 0, // no table: validators refuse it on a new record, whose table id is 0
		NotUsed = 0, // no table: validators refuse it on a new record, whose table id is 0
		TableZero = 0, // no table (its name)
		Unassigned = 0, // no table: validators refuse it on a new record, whose table id is 0
		Undefined = 0, // no table: validators refuse it on a new record, whose table id is 0
		Unknown = 0, // no table: validators refuse it on a new record, whose table id is 0
		Applicant = 1, // ApplicantManager TableId = 1; PeopleTableId.Applicant = 1
		Applicants = 1, // UserDataManagementManager: 1 for applicants
		Companies = 2, // UserDataManagementManager: 2 for companies; CompanyManager's table
		Company = 2, // UserDataManagementManager: 2 for companies; CompanyManager's table
		CompanyContact = 3, // PeopleTableId.CompanyContact = 3; CompanyContactManager's table
		Contact = 3, // UserDataManagementManager: 3 for contacts
		Contacts = 3, // UserDataManagementManager: 3 for contacts
		Job = 4, // UserDataManagementManager: 4 for jobs; JobManager's table
		Jobs = 4, // UserDataManagementManager: 4 for jobs; JobManager's table
		Placement = 6, // UserDataManagementManager: 6 for placements; PlacementManager's table
		Placements = 6, // UserDataManagementManager: 6 for placements; PlacementManager's table
		PersonSubmissionPostingHistory = 24, // PersonSubmissionPostingHistoryManager TableId = 24
		User = 30, // PeopleTableId.User = 30; UserManager's table
		AOC = 31,
		Interview = 33, // InterviewManager TableId = 33 (both name the interview a record link targets)
		Interviews = 33, // InterviewManager TableId = 33 (both name the interview a record link targets)
		Account = 35,
		AccountingDetails = 36,
		AccountingEntity = 37,
		AddressBookIndividual = 38,
		AddressBookObject = 39,
		AddressLink = 41,
		AgencyApplicantSubmission = 42,
		AgencyTierDetail = 43,
		Agent = 45,
		AllocationDetails = 46,
		ApplicantHistory = 47,
		ApplicantLicences = 48,
		ApplicantRecord = 50,
		PrePlacement = 52, // PrePlacementManager TableId = 52
		ApplicantTypeLink = 54,
		Appointment = 55,
		Associate = 56,
		BillingLevel = 57,
		Keyword = 58, // KeywordManager TableId = 58, its cache is keyed by Keywords
		Keywords = 58, // KeywordManager TableId = 58, its cache is keyed by Keywords
		BusinessRecruitTypeLink = 60,
		CVPeople = 61,
		Client = 62,
		ClientCompanyDetails = 63,
		ClientList = 64,
		Comment = 65,
		CommunityPost = 66,
		CommunityPostLink = 67,
		CommunityPosts = 70,
		CompAcquisition = 72,
		CompanyContacts = 73,
		CompanyCreditCheck = 74,
		CompanyDepartment = 75,
		CompanyHistory = 76,
		CompanyImage = 80,
		CompanyPeopleJobTitles = 82,
		CompanyPosting = 83,
		CompanyRecord = 84,
		ContactRecord = 85,
		Contract = 86,
		CustomFieldValue = 87,
		CvMarketingEvent = 88,
		UserFields = 89, // UserFieldValueManager's table; SearchSqlHelper: document links to user field values under table 89
		CvsSent = 90,
		DOCUMENT_RECORD_LINK = 91,
		DataGroup = 92,
		DataGroupLink = 93,
		DistributionGroupLink = 94,
		Document = 95,
		DocumentTemplates = 97,
		Employee = 98,
		EmployerList = 99,
		Expert = 100,
		FakeContact = 101,
		JobDescription = 102, // JobDescriptionManager TableId = 102
		FullTextBuzzWord = 103,
		GeoLocation = 104,
		Groups = 105,
		IndustryRecordLink = 106,
		Invoice = 107,
		JobFunctionListItem = 108,
		JobSubmission = 109,
		KeyWordRelationships = 110,
		KeywordAlias = 111,
		KeywordCategories = 112,
		KeywordCategory = 113,
		ListItem = 114,
		Market = 115,
		Marketing = 116,
		MediaChannelLink = 117,
		MetaTableUpdate = 118,
		NameHistory = 119,
		Nationality = 120,
		Opportunity = 121,
		OtAdvert = 122,
		OtHoD = 123,
		People = 124,
		PeopleCompanies = 125,
		PermissionGroup = 126,
		PermissionOverrideLog = 127,
		Person = 128,
		PersonDetails = 129,
		PersonJob = 133,
		PersonJobs = 134,
		PersonSubmissionApplied = 135,
		PersonSubmissionCvMarketed = 136,
		PersonSubmissionCvSent = 137,
		PersonSubmissionLevel = 138,
		PersonSubmissionLongList = 139,
		PersonSubmissionShortlisted = 140,
		PersonSubmissionStatus = 141,
		PersonnelList = 142,
		PlacementBreakdown = 143,
		PlacementDetails = 144,
		PlacementFeeDetails = 146,
		PositionDetails = 147,
		PositionSpecDetails = 148,
		Profile = 149,
		RecordDeleteRequests = 151,
		RecordEventLogs = 152,
		RecordForwarding = 153,
		RecordGroupLink = 154,
		RecordLinks = 155,
		RecordOwners = 157,
		RecordSource = 158,
		RecordTableAssociation = 159,
		RecordUserShare = 161,
		Reminder = 162,
		Requirement = 163,
		Search = 164,
		SettingGlobal = 165,
		SharedInterview = 168,
		ShortlistDetails = 169,
		SmsMessage = 170,
		SmsMessageLinks = 171,
		SmsMessageRecordLink = 172,
		SmsMessages = 173,
		SourcingMedia = 174,
		SourcingPerson = 175,
		StaffSelfService = 176,
		SuppCompanyDetails = 177,
		SystemAdmin = 178,
		TemplateBase = 179,
		ThirdPartyIntegration = 180,
		UserDetails = 181,
		UserField = 182,
		UserGroup = 185,
		UserRecordHistory = 186,
		Users = 187,
		UsersSettings = 188,
		Venue = 189,
		Worker = 190,
		BusinessTerms = 191,
		ChangeTrackingLogs = 192,
		Settings = 193,
		CommunicationMethod = 211, // CommunicationMethodManager TableId = 211
		JobOffer = 219, // JobOfferManager TableId = 219
		ComplianceItem = 323, // ComplianceHelper: child compliance items have parent table id 323
	}
}
