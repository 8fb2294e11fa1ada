/*
 * Holds string constants: one base value, PrimaryUrl, and short codes grouped by feature area in
 * #region blocks. Being const, each value is compiled into every assembly that reads it, so an
 * edit here reaches callers only after they are rebuilt. Nothing checks that the codes are unique
 * or well formed, and several entries share a value. The class has no logic of its own.
 */
namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Static, so it cannot be instantiated and only exposes its constants.
    /// </summary>
    public static class KnowledgeBaseRedirectUrl

    {
        /// <summary>
        /// Kept apart from the codes below; this class never joins the base value to a code, so
        /// that is left to whoever reads them.
        /// </summary>
        public const string PrimaryUrl = "https://redirect.example/";

        public const string ArticleHomepage= "0mwlq"; 
		/// <summary>
		/// Holds a readable word rather than a short code, as the social entries further down do.
		/// </summary>
		public const string ReleaseNotesHomepage= "release-notes"; 
		public const string ActiveBusinessIntelligence= "yz55s"; 
			 
	        #region Reports
		public const string BirthdaysReport= ""; 
		/// <summary>
		/// Every report entry holds a different value from the others in this region.
		/// </summary>
		public const string UserStatisticsReport= "33ks3"; 
		public const string CommentsReport= "4aw3h"; 
		public const string IncomeReport= "wtnb4"; 
		public const string JobOfferReport= "gkmit"; 
		public const string CvSubmissionReport= "1jfn9"; 
		public const string PersonSubmissionReport= "6rk5b"; 
		public const string ReferencesReport= "1ophl"; 
		public const string JobStatisticsReport= "2xr7p"; 
		public const string StartersReport= "v7wzp"; 
		public const string FinishersReport= "90d--"; 
		public const string InterviewReport= "x2s81";
		#endregion
		
	        #region Hubs
		/// <summary>
		/// Hub entries repeat values: both applicant entries share one code, the three company
		/// entries another, the three contact entries a third and both job entries a fourth, so a
		/// lookup by value cannot tell entries within a hub apart.
		/// </summary>
		public const string ApplicantHubValuable= "nrv7i"; 
		public const string ApplicantHubRecentlyRegistered= "nrv7i"; 
		public const string CompanyHubLapsed= "g892d"; 
		public const string CompanyHubTrending= "g892d"; 
		public const string CompanyHubRecentlyAdded= "g892d"; 
		public const string ContactHubLapsed= "ki058"; 
		public const string ContactHubTrending= "ki058"; 
		public const string ContactHubRecentlyAdded= "ki058"; 
		public const string JobHubHotJobs= "-l7x6"; 
		public const string JobHubRecentlyAdded= "-l7x6"; 
		public const string PlacementHubRecentlyPlaced= "rn0gz";
		#endregion
		
	        #region Search
		public const string SearchTemplates= "o5xmh"; 
		public const string SearchCvText= "8e8ix"; 
		public const string SearchKeywords= "oiqrh"; 
		public const string ApplicantSearchRestrictions= "ua9o3"; 
		public const string ApplicantSearchEmployment= "yjvuo"; 
		public const string SavedSearches="cp84a";
        #endregion
		
	        #region Daxtra
		public const string NewApplicantDaxtraKeywords= "k3pua"; 
		public const string NewApplicantUnavailableKeywords="bo1wh";
        #endregion
		
	        #region Quick comments
		/// <summary>
		/// Quick comments and CV marketing each have a single code in their own region.
		/// </summary>
		public const string QuickComments="1a3m8";
        #endregion
		
	        #region CV Marketing
		public const string CvMarketingHub="5r5h4";
        #endregion
		
	        #region Preferences
		/// <summary>
		/// Five preference codes; later regions add more Preferences entries, such as
		/// MainRecordPreferences and SearchingPreferences.
		/// </summary>
		public const string ProfilePreferences= "g62w6"; 
		public const string GeneralPreferences= "a270g"; 
		public const string EmailPreferences= "5vy1y"; 
		public const string NewRecordsPreferences= "h03ul"; 
		public const string SubmissionsPreferences="431ng";
		#endregion
		
	        #region IMU
		/// <summary>
		/// The largest region, with 21 entries. ImuCompliance, ImuComplianceReferences and
		/// ImuAutoCompliance sit in other regions despite the prefix, so grouping does not follow
		/// the name.
		/// </summary>
		public const string ImuUserManagement= "kqxyh"; 
		public const string ImuUserGroupsTeams= "efqsr"; 
		public const string ImuRecordPermissionGroups= "aeeva"; 
		public const string ImuGeneralSettings= "756ai"; 
		public const string ImuMandatoryData= "3auih"; 
		public const string ImuListItems= "2zus5"; 
		public const string ImuKeywords= "k70nz"; 
		public const string ImuCustomFields= "w0nws"; 
		public const string ImuLocations= "w6j2s"; 
		public const string ImuCommunications= "5dd4l"; 
		public const string ImuCurrencies= "892j7"; 
		public const string ImuIndustries= "rmzwa"; 
		public const string ImuMedia= "-mz51"; 
		public const string ImuGeoLocation= "xhyhu"; 
		public const string ImuEmailTemplates= "3a0fx"; 
		public const string ImuUpdates= "-32rm"; 
		public const string ImuLicences= "f8gx6"; 
		public const string ImuSystemUsers= "g6u60"; 
		public const string ImuBroadbeanIntegration= "rpl-m"; 
		public const string ImuLogicMelonIntegration= "1hay2"; 
		public const string ImuSmsIntegration="gr6qj";
        #endregion
		
	        #region Workflows
		/// <summary>
		/// Mixes Imu-prefixed and plain compliance entries; ComplianceReferences and
		/// ImuComplianceReferences hold different codes.
		/// </summary>
		public const string OrganisationChart= "5lcqj"; 
		public const string TimesheetHub= "74fk2"; 
		public const string ImuCompliance= "ufk7x"; 
		public const string ComplianceJobPlacement= "z0cb5"; 
		public const string ComplianceManagement= "z4guf"; 
		public const string ImuComplianceReferences= "a7rue"; 
		public const string ComplianceReferences= "e39de";
        #endregion
		
	        #region Other
		public const string Website= "xmnvt"; 
		public const string PrivacyPolicy= "xxn0s"; 
		public const string TimesheetPeriodSettings= "ul06e";
		#endregion
		
	        #region Social
		/// <summary>
		/// Each social value is its member name in lower case, e.g. LinkedIn holds "linkedin".
		/// </summary>
		public const string Twitter="twitter"; 
		public const string LinkedIn= "linkedin"; 
		public const string Facebook= "facebook"; 
		public const string Instagram= "instagram"; 
		public const string TikTok= "tiktok"; 
		public const string YouTube="youtube";
        #endregion
		
	        #region Pulse/ general configuration
		/// <summary>
		/// Fifteen general configuration entries; AutoCompliance and ImuAutoCompliance are separate
		/// codes.
		/// </summary>
		public const string EmailNotifications= "1ockg"; 
		public const string EmailNotificationsNotConfigured= "z5tqj"; 
		public const string SmptManagement= "bczv8"; 
		public const string MainRecordPreferences= "techr"; 
		public const string MobileAppFindOutMore= "qn7ui"; 
		public const string MediaReportType= "z4dvf"; 
		public const string Rates= "ojjn6"; 
		public const string AutoCompliance= "4jvnh"; 
		public const string ImuAutoCompliance= "131k6"; 
		public const string FinancialExports= "jquuh"; 
		public const string ExternalRecordPosting= "ifhv7"; 
		public const string GlobalRatesManagement= "vmd6z"; 
		public const string HighScalingWarning= "h55du"; 
		public const string ApplicantInbox= "i2hfr"; 
		public const string ExternalOpenAi= "g8ksm";

        #endregion
			 
	        #region Where To find settings
		public const string LiveJobs= "3kkpy"; 
		public const string LivePlacements= "j3nba"; 
		public const string SearchingPreferences= "9snsv"; 
		public const string CalendarPreferences= "vc8nr"; 
		public const string TimesheetPreferences= "isv8l";
        #endregion 

		/// <summary>
		/// Follows the last #endregion and so belongs to no group, unlike the SMS integration code
		/// under the Imu region.
		/// </summary>
		public const string SmsSnippetManagement= "z3ke7";
    }
}
