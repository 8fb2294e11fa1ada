/*
 * Numbers the global settings held in the database. Members are not sorted by number, and only a
 * few carry a Description label. Many numbers have more than one name: the block at the end
 * defines aliases in terms of earlier members, and some earlier members share a number through a
 * plain literal. Equal numbers are the same value, so a switch cannot list two such names as
 * separate cases, and ToString on a shared number may return any of its names.
 */
using System.ComponentModel;

namespace Ixledor.Dramevio.Lib.Settings
{
    /// <summary>
    /// Identifies the global setting that applies to a global setting value in the database.
    /// </summary>
    public enum GlobalSettingId
    {
        /// <summary>
        /// Before adding a member, search the whole enum for its number. A literal already in use
        /// makes the new member the same value as the old one, not a new setting.
        /// </summary>
        MainSettings = 1,

        PermissionOverride = 2,

        WeekEndingDayOfWeek = 3,

        IsUsingTimesheetTimes = 4,

        DatabaseName = 7,

        ServerName = 8,

        Compliance = 10,

        DramevioLicenseData = 28,

        DramevioLicenseMetadata = 29,

        /// <summary>
        /// 30 is also InterviewReminderDiaryCategoryId, and ReferenceContinuityGapDays below
        /// aliases it, so all three are one value.
        /// </summary>
        ReferenceContinuityDays = 30,

        /// <summary>
        /// The user id of the user to be sent error reports.
        /// </summary>
        [Description("Administrator User ID(s)")]
        AdministratorUserIdList = 660,

        /// <summary>
        /// Only a few members carry a Description, so code that reads the label must handle members
        /// without one.
        /// </summary>
        [Description("System Administrator Password")]
        SqlServerSystemAdministratorPassword = 661,

        /// <summary>
        /// The comma delimited list of UserIds that will act as recruitment administrators for the WebPortal.
        /// </summary>
        [Description("WebPortal Administrator UserIDs")]
        WebPortalAdministratorIdList = 780,

        /// <summary>
        /// The comment type id to attach comments about over-riding compliance issues.
        /// </summary>
        [Description("Comment Type to attach comment about Over-riding Compliance")]
        CommentOnOverridingCompliance = 1000,

        /// <summary>
        /// The comment type to use for comments automatically added by the system 
        /// about archiving a record to be deleted.
        /// </summary>
        [Description("Comment Type to attach comment about Archiving")]
        CommentOnArchivingRecords = 1001,

        /// <summary>
        /// The comment type to use for comments automatically added by the system 
        /// about deleting a record marked for deletion.
        /// </summary>
        [Description("Comment Type to attach comment about Deleting")]
        CommentOnDeletingecords = 1002,

        /// <summary>
        /// Takes 669, beside 660 and 661 above, although it is listed among the 1000-range comment
        /// settings.
        /// </summary>
        [Description("Comment Type to attach comment about 'My Actions'")]
        DefaultCommentTypeId = 669,

        /// <summary>
        /// 20 is also Ranges, and 21 below is also Accounting.
        /// </summary>
        LastExecutableDateTime = 20,

        SystemInstallationDate = 21,

        ImpersonateUserId = 55,

        IxledorCompanyGuid = 56,

        DatabaseInstanceGuid = 57,

        HostingEnvironmentType = 58,

        CryptoKeyGuid = 59,

        MinimumApplicantsAge = 60,

        MaximumApplicantsAge = 61,

        ApplyAccessGroupsToApplicants = 132,

        ApplyAccessGroupsToCompanies = 133,

        ApplyAccessGroupsToContacts = 134,

        ApplyAccessGroupsToJobs = 135,

        AccountsEmailAddress = 40,

        FixedJobTitles = 330,

        IsDocumentEncryptionInUse = 333,

        IsDocumentSavedToDatabase = 334,

        ForceBrandAssignmentOnJobs = 356,

        AddCommentAfterMarketingCv = 359,

        /// <summary>
        /// 18 is also Data, and 24 below is also SmsProviderConfiguration and GeoLocation.
        /// </summary>
        UseShortJobReference = 18,

        JobServerAccountNumber = 24,

        /// <summary>
        /// The diary category settings run from 30 to 37 in declaration order; only 30 is shared,
        /// with ReferenceContinuityDays.
        /// </summary>
        InterviewReminderDiaryCategoryId = 30,

        LeadCreatedDiaryCategoryId = 31,

        ApplicantJobScanDiaryCategoryId = 32,

        ApplicantScanDiaryCategoryId = 33,

        ApplicantFaoDiaryCategoryId = 34,

        PlacementStartedDiaryCategoreId = 35,

        MeetingReminderDiaryCategoryId = 36,

        MeetingCancelledDiaryCategoryId = 37,

        LastBackupDateTime = 48,

        /// <summary>
        /// The CompliantLevel settings take 70 to 79, and each has a ComplianceLevel alias near the
        /// end with the same number.
        /// </summary>
        CompliantLevelCompanyCreditCheck = 70,

        CompliantLevelCompanyTerms = 71,

        CompliantLevelCompanyContract = 72,

        CompliantLevelPersonBankDetails = 73,

        CompliantLevelPersonVisa = 74,

        CompliantLevelJobCvSendLimit = 75,

        CompliantLevelPlacementConflict = 76,

        CompliantLevelPlacementHistory = 77,

        CompliantLevelJobReferenceMonths = 78,

        CompliantLevelJobReferenceNumber = 79,

        ComplianceSampleDataCreated = 80,

        [Description("Open AI Integration")]
        OpenAi = 81,

        JobMandatoryFieldsData = 227,

        DramevioVersionNumber = 240,

        /// <summary>
        /// IsUpdateInProgress has the alias UpdateProcessInProgress below, so both are 241.
        /// </summary>
        IsUpdateInProgress = 241,

        ShowWarningOnClosingSearch = 367,

        ShowWarningOnClosingApplication = 368,

        [Description("Home Clean Record Refresh Timer - Latest Jobs (s)")]
        HclRefreshTimerLatestJob = 608,

        DefaultRecruitmentAdministratorUserId = 1004,

        DefaultSystemAdministratorUserId = 1005,

        AlertReminderIntervalForFailedAgentService = 1006,

        AlertReminderIntervalForFailedEmailAgent = 1007,

        AlertReminderIntervalForFailedSmsAgent = 1008,

        EnforceLeadSourcePersonSelection = 1011,

        OnlineTimesheetSubmissionMode = 1200,

        OnlineTimesheetEntryMode = 1201,

        DramevioWebApiHostUrl = 1210,

        JobBoards = 1211,

        /// <summary>
        /// 24 here equals JobServerAccountNumber and GeoLocation. IxledorProxyConfiguration below
        /// aliases the next member, ProxyConfiguration (25).
        /// </summary>
        SmsProviderConfiguration = 24,

        ProxyConfiguration = 25,

        MailChimpCampaignsConfiguration = 1214,

        Cube19Configuration = 1215,
        /// <summary>
        /// Defines the credit check rating ranges.
        /// </summary>
        CompanyCreditCheckRange = 1310,

        CompanyMainWebAddress = 1400,

        /// <summary>
        /// From Applicant (11) to GeoLocation (24), these members fill 11 to 24 out of order and
        /// reuse 18, 20, 21 and 24 from members above.
        /// </summary>
        Applicant = 11,

        Company = 12,

        Contact = 13,

        Data = 18,

        Defaults = 27,

        DistributionGroups = 26,

        Formats = 17,

        General = 16,

        IdAssignment = 19,

        Job = 14,

        Office = 22,

        Accounting = 21,

        Placement = 15,

        Ranges = 20,

        DataProtection = 23,

        GeoLocation = 24,

        /// <summary>
        /// Each of 2500 to 2503 gains a DramevioApplication alias near the end.
        /// </summary>
        IsApplicationLocked = 2500,

        ApplicationLockDateTime = 2501,

        ApplicationLockReleaseDateTime = 2502,

        ApplicationLockedMessage = 2503,

        DaxtraCvXtractor = 2504,

        PersonalData = 2505,

        Email = 2506,

        IsExperimental = 2507,

        CloudHost = 2508,

        CloudPort = 2509,

        AllowMobileApp = 2510,

        HaveBuzzwordBeenAppliedToComments = 2511,
         
        SmsAgentLastRun = 3000,

        SchedulePlacementValueUpdate = 3001,

        /// <summary>
        /// The last time the Agent was started.
        /// </summary>
        AgentLastRun = 3002,

        PreCompareCommunicationTrim = 4000,

        RecoveryModal = 5000,
        TriggeredNotificationInit = 5100,
        /// <summary>
        /// From here to ReferenceContinuityGapDays, every member is defined by another name and
        /// adds no value of its own; comparing, casting or storing it gives the original number.
        /// </summary>
        UpdateProcessInProgress = IsUpdateInProgress,
        IxledorProxyConfiguration = ProxyConfiguration,
        DramevioLicenseDataJson = DramevioLicenseData,
        DramevioLicenseMetadataJson = DramevioLicenseMetadata,
        LicenseData = DramevioLicenseData,
        LicenseMetadata = DramevioLicenseMetadata,
        PersonalDataSettingsJson = PersonalData,
        ComplianceLevelJobCvSendLimit = CompliantLevelJobCvSendLimit,
        ComplianceLevelCompanyCreditCheck = CompliantLevelCompanyCreditCheck,
        ComplianceLevelCompanyTerms = CompliantLevelCompanyTerms,
        ComplianceLevelCompanyContract = CompliantLevelCompanyContract,
        ComplianceLevelPersonBankDetails = CompliantLevelPersonBankDetails,
        ComplianceLevelPersonVisa = CompliantLevelPersonVisa,
        ComplianceLevelPlacementConflict = CompliantLevelPlacementConflict,
        ComplianceLevelPlacementHistory = CompliantLevelPlacementHistory,
        ComplianceLevelJobReferenceMonths = CompliantLevelJobReferenceMonths,
        ComplianceLevelJobReferenceNumber = CompliantLevelJobReferenceNumber,
        IsComplianceSampleDataCreated = ComplianceSampleDataCreated,
        PermissionOverrideSettingCollectionJson = PermissionOverride,
        DramevioApplicationLocked = IsApplicationLocked,
        DramevioApplicationLockedMessage = ApplicationLockedMessage,
        DramevioApplicationLockedDateTime = ApplicationLockDateTime,
        DramevioApplicationLockReleaseDateTime = ApplicationLockReleaseDateTime,
        DramevioExperimental = IsExperimental,
        CloudMobileAllowApp = AllowMobileApp,
        /// <summary>
        /// UserId is ImpersonateUserId, 55.
        /// </summary>
        UserId = ImpersonateUserId,
        IxledorDatabaseGuid = DatabaseInstanceGuid,
        IxledorCryptoKeyGuid = CryptoKeyGuid,
        IxledorHostingEnvironmentType = HostingEnvironmentType,
        IxledorCompanyMainWebAddress = CompanyMainWebAddress,
        ReferenceContinuityGapDays = ReferenceContinuityDays,
        /// <summary>
        /// Declared after the aliases but a new value, the next after TriggeredNotificationInit
        /// (5100).
        /// </summary>
        AdvertisementProfile = 5101
    }
}
