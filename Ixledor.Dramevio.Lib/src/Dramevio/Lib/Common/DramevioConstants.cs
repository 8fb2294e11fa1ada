/*
 * Shared values for limits, page sizes, file names, cache settings, service endpoints and unit
 * conversions. Every const is compiled into each calling assembly, so changing one only takes
 * effect after those callers are rebuilt. The static readonly arrays are read at run time, and any
 * code can change their elements.
 */
using System;
using Ixledor.Common.Lib.Extensions;

namespace Ixledor.Dramevio.Lib.Common
{
	public static class DramevioConstants
	{
		public const int RecordCardWebLinks = 3; //exclude 'other' web links

		public const int MinimumPasswordLength = 8;

		public const int RecentRecordsCount = 36;

		/// <summary>
		/// Entries are lower-case with no leading dot. A value from Path.GetExtension such as
		/// ".JPG" needs its dot trimmed and case ignored to match "jpg".
		/// </summary>
		public static readonly string[] ImageFileExtensions = { "jpg", "jpeg", "jpe", "png", "gif", "bmp", "tif", "tiff" };

		public static readonly string[] DocumentFileExtensions = { "doc", "docx", "pdf", "odt", "rtf", "txt" };

		public const string UsersCoverPictureName = "Cover";
		public const string UsersProfilePictureName = "Profile";

		public const string UserProfileCacheFileName = "UserProfiles";

		public const string CommunityPostCacheRecordName = "CommunityPostImageRecord";

		public const double MaximumAccumulativeSplitFeePercentage = 100;

		public const string DefaultCachedLazyManagerPassword = "YOUR_CACHE_PASSWORD";

		public const string EmailAddressCacheFileName = "EmailAddressCache";

		public const int RecordSourceMediaFilterThreshold = 30;

		public const double RecordHubItemWidth = 138;

		public const int MetaDataCacheVersion = 2; // Increment this number whenever a (potentially breaking) change to the up-to-date metadata cache is made
		public const bool IsCacheEncrypted = true;

		public const string CoreDacpacFilename = "Ixledor.Dramevio.Database.Core.dacpac";
		public const string MasterDacpacFilename = "master.dacpac";

		public const string Dramevio9LauncherExeName = "dramevio9Launcher.exe";
		public const string Dramevio9LauncherMsiFilename = "dramevio 9 Launcher.msi";

		/// <summary>
		/// These page sizes are all 30 rows, except ScheduledCallsPageSize, which is 50.
		/// </summary>
		public const int CommentPageSize = 30;

		public const int LiveJobsPageSize = 30;
		public const int LivePlacementsPageSize = 30;

		public const int JobsPageSize = 30;
		public const int PlacementsPageSize = 30;

		public const int ScheduledCallsPageSize = 50;

		public const string BaseMapiReaderApplicationName = "MapiProfiles2Json";

		public const string OutlookAddInFileName = "Dramevio9.OutlookAddin.vsto";
		public const string OutlookAddInProgId = "Dramevio9.OutlookAddIn";

		public const string WordAddInFileName = "Dramevio9.WordAddin.vsto";
		public const string WordAddInProgId = "Dramevio9.WordAddIn";

		/// <summary>
		/// Composite format string with three placeholders filled in order by string.Format: {0}
		/// the access key, {1} the date and {2} the currency list.
		/// </summary>
		public const string CurrencyApiFormatString = "http://apilayer.net/api/historical?access_key={0}&date={1}&currencies={2}&format=1";

		public const int MaxGoogleMapRecords = 100;

		/// <summary>
		/// Both batch ceilings are one million, while MaxJobPlacementSendBatchSize keeps job and
		/// placement sends to 20 at a time.
		/// </summary>
		public const int MaxSearchResultRows = 1000000;
		public const int MaxSendBatchSize = 1000000;
		public const int MaxJobPlacementSendBatchSize = 20;

		public const int SearchWarningBatchSize = 1000;

		public const int DefaultAttachSentReceivedEmailsThreshold = 100;

		public const string DefaultJobDescriptionName = "Main Description";

		public const string DaxtraAccount = "YOUR_DAXTRA_ACCOUNT";
		[Obsolete] public const string DaxtraPassword = "YOUR_DAXTRA_PASSWORD";
		public const string DaxtraSecretKey = "YOUR_DAXTRA_SECRET_KEY";
		public const string DaxtraServiceUrl = "https://cvx.daxtra.example";

		public const int MaxItemBeforeFilter = 20;

		public const string DramevioManageUtilityExeName = "DramevioManagementUtility.exe";

		public const int SearchResultPageSize = 30;

		public const int ReportResultPageSize = 30;

		/// <summary>
		/// The 21-day warning value is 9 days below the 30-day cut-off value.
		/// </summary>
		public const int LicenseValidationWarningDays = 21;

		public const int LicenseValidationCutOffDays = 30;

		public const string InitialDefaultFontName = "Segoe UI";
		public const int InitialDefaultFontSize = 12;

		/// <summary>
		/// Example: 10 km × 0.621371 gives 6.21371 miles, and 5 miles × 1.609344 gives 8.04672 km.
		/// MilesToMeters is in metres, not kilometres.
		/// </summary>
		public const double KilometresToMiles = 0.621371;
		public const double MilesToKilometres = 1.609344;
		public const double MilesToMeters = 1609.3435021011526240007634338864;

		public const string KnowledgeBaseUrl = "https://docs.vendor.example";

		public const double MaxUserProfileSize = 800d;

		public const string ReleaseNotesBaseUrl = "https://redirect.vendor.example/release-notes";

		public const int MaxSmsAgentNonRunningMinutes = 5;

		public const string UpdateRootUrl = "https://update.vendor.example";

		public const int MaxSuggestedJobs = 30;
	}
}
