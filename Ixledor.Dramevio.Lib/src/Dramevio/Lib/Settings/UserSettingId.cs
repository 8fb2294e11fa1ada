/*
 * Numbers the settings stored for a user. Members are listed out of numeric order in blocks, with
 * the access settings on 1001 to 1067 and the KPI choices on 504 to 544. Seven aliases at the end
 * give second names to low members. Equal numbers are one value, so only one name per number can
 * appear as a switch case.
 */
namespace Ixledor.Dramevio.Lib.Settings
{
    /// <summary>
    /// Represents the identifiers for settings which are revelant to a user.
    /// </summary>
    public enum UserSettingId
    {
        PermissionsXml = 1,

        /// <summary>
        /// 2 is also CanSetCannotApplicantNoCallStatus and, below, UserPreferences; all three are
        /// the same value.
        /// </summary>
        PreferencesXml = 2,

        /// <summary>
        /// 3 is also ModifyCompSpecialConditionsOption and KpiOption, and is unrelated to
        /// KeyPerformanceIndication (2000).
        /// </summary>
        KeyPerformanceIndicatorXml = 3,

        LastCommunityPostLoadedDateTime = 5,

        LivePlacementFilterXml = 7,

        LiveJobFilterXml = 8,

        FilterPreferences = 9,

        ComplianceOverrideXml = 10,

        DefaultCurrencyId = 40,

        LastUsedReleaseVersion = 309,

        UserReportingAccessLevel = 451,

        CanUseJobServe = 299,

        CommunityPostsCaptureList = 314,

        CanAssignApplicantOwnership = 308,

        /// <summary>
        /// The access settings fill 1001 to 1067 out of order and leave some numbers unused, such
        /// as 1016 and 1019; check the block before taking a number.
        /// </summary>
        ApplicantAccess = 1001,

        /// <summary>
        /// Same number as PreferencesXml (2), so the two cannot be told apart once cast to int.
        /// </summary>
        CanSetCannotApplicantNoCallStatus = 2,

        ApplicantProfileAccess = 1058,

        ApplicantAlertAccess = 1055,

        ApplicantStatusAccess = 1028,

        ApplicantExclusionAccess = 317,

        ApplicantTypeAccess = 1021,

        NationalityAccess = 1014,

        CanAssignCompanyOwner = 313,

        CompanyAccess = 1002,

        CanAssignContactOwner = 312,

        ContactAccess = 1003,

        JobBoards = 550,

        JobAccess = 1004,

        ContractAccess = 1005,

        PlacementAccess = 1006,

        TempAccess = 1007,

        /// <summary>
        /// The before-interview reminder uses 107, 109 and 43, and the after-interview reminder
        /// uses 106, 108 and 44, so the three parts of each are not adjacent numbers.
        /// </summary>
        BeforeInterviewReminder = 107,

        BeforeInterviewReminderIntervalType = 109,

        BeforeInterviewReminderIntervalValue = 43,

        AfterInterviewReminder = 106,

        AfterInterviewReminderIntervalType = 108,

        AfterInterviewReminderIntervalValue = 44,

        IsSmsAvailable = 408,

        StandardDateFormat = 101,

        KeywordAccess = 1008,

        KeywordCategoryAccess = 1023,

        KeywordAliasAccess = 1048,

        DocumentAccess = 1009,

        TemplateAccess = 1010,

        MediaAccess = 1011,

        MediaCategoryAccess = 1012,

        CommentAccess = 1013,

        CvMarketingAccess = 1015,

        CvSubmissionAccess = 1017,

        ReferenceAccess = 1020,

        ContactTypeAccess = 1022,

        CompanyTypeAccess = 1024,

        JobCategoryAccess = 1025,

        CompRateAccess = 1026,

        CompanyStatusAccess = 1027,

        JobOfferAccess = 1036,

        AgencyAccess = 1033,

        AgencyContactAccess = 1039,

        AgencyApplicantAccess = 1040,

        AgencyTypeAccess = 1037,

        AgencyCvAccess = 1038,

        AgencyRateAccess = 1045,

        DocumentCategoryAccess = 1046,

        TemplateCategoryAccess = 1047,

        ExpenseAccess = 1049,

        UmbrellaCompanyAccess = 1050,

        UmbrellaContactAccess = 1051,

        ProjectAccess = 1052,

        CostCenterAccess = 1053,

        AutoRateChangeAccess = 1067,

        NeutralVendorAccess = 1054,

        RateShiftAccess = 1056,

        EmploymentCategoryAccess = 1063,

        AddressLinkingAccess = 1064,

        KeyPerformanceIndication = 2000,

        CvDocumentAccess = 1018,

        ModifyCompSpecialConditionsOption = 3,

        /// <summary>
        /// The KPI settings use 504 to 519, 532, 533 and 536 to 544.
        /// </summary>
        KpiContactCalls = 504,

        KpiContactComments = 505,

        KpiApplicantCalls = 506,

        KpiApplicantComments = 507,

        KpiProspectCalls = 508,

        KpiLapsedProspectCalls = 509,

        KpiNewJobs = 510,

        KpiCvSubmissions = 511,

        KpiNewInterviews = 512,

        KpiNewPermanentPlacements = 513,

        KpiNewContractPlacements = 514,

        KpiNewTemporaryPlacements = 515,

        KpiNewLeads = 516,

        KpiTemporaryPlacementTotalValue = 517,

        KpiContractPlacementTotalValue = 518,

        KpiPermanentPlacementTotalValue = 519,

        KpiCvResourced = 532,

        KpiCvMarketed = 533,

        KpiNewApplicants = 536,

        KpiNewCompanies = 537,

        KpiNewContacts = 538,

        KpiPermanentPaymentValue = 539,

        KpiPermanentChargeValue = 540,

        KpiContractPaymentValue = 541,

        KpiContractChargeValue = 542,

        KpiTotalNewContractPaymentValue = 543,

        KpiTotalNewContractChargeValue = 544,

        /// <summary>
        /// LinkedInUrl stands alone at 12345, apart from every other block.
        /// </summary>
        LinkedInUrl = 12345,
        /// <summary>
        /// Each alias here returns its target's number (for example, UserPreferences is 2), so it
        /// adds no setting.
        /// </summary>
        UserPreferences = PreferencesXml,
        FilterSettings = FilterPreferences,
        Permissions = PermissionsXml,
        UserComplianceOverride = ComplianceOverrideXml,
        KpiOption = KeyPerformanceIndicatorXml,
        LivePlacementsFilters = LivePlacementFilterXml,
        LiveJobsFilters = LiveJobFilterXml
    }
}
