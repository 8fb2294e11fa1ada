/*
 * Gathers fixed dotted string keys into nested static classes, so callers can name a key by a
 * compile-time member path instead of typing the literal. Each value shown spells out the member's
 * own nesting path below DramevioLang, with "Language" in place of that outer class name. For
 * example, DramevioLang.Description.Broadbean.ClientId holds
 * "Language.Description.Broadbean.ClientId". The classes shown hold only constants, with no state,
 * no methods and no order of calls, and nothing here turns a key into displayed text. The outer
 * class is declared partial, so other declarations of DramevioLang in the same assembly may add
 * more groups beside these.
 */
namespace Ixledor.Dramevio.Lib.Language {
    #region DramevioLang
    public static partial class DramevioLang  {

        /// <summary>
        /// Groups weekday keys in three widths: Long, Medium and Short. The width is a path segment
        /// of its own, so one day yields three distinct keys. Monday, for example, gives
        /// "Language.DaysOfWeek.Long.Monday", "Language.DaysOfWeek.Medium.Monday" and
        /// "Language.DaysOfWeek.Short.Monday". Each width class declares the same seven day names.
        /// </summary>
        public static class DaysOfWeek {
            /// <summary>
            /// Members are written in alphabetical order, Friday first, not in week order. A list
            /// meant to run Monday to Sunday, or to follow System.DayOfWeek, cannot take its order
            /// from how these constants are declared.
            /// </summary>
            public static class Long {
                /// <summary>
                /// Because these members are const, C# copies each value into every assembly that
                /// uses it at that assembly's compile time. A changed value reaches those
                /// assemblies only once they are rebuilt. The same const status lets the keys serve
                /// as switch case labels and attribute arguments.
                /// </summary>
                public const string Friday = "Language.DaysOfWeek.Long.Friday";
                public const string Monday = "Language.DaysOfWeek.Long.Monday";
                public const string Saturday = "Language.DaysOfWeek.Long.Saturday";
                public const string Sunday = "Language.DaysOfWeek.Long.Sunday";
                public const string Thursday = "Language.DaysOfWeek.Long.Thursday";
                public const string Tuesday = "Language.DaysOfWeek.Long.Tuesday";
                public const string Wednesday = "Language.DaysOfWeek.Long.Wednesday";
            }
            /// <summary>
            /// Keep the three width classes in step. A caller that picks the class by width and the
            /// member by day, such as Medium.Sunday, compiles only if that width declares that day.
            /// </summary>
            public static class Medium {
                public const string Friday = "Language.DaysOfWeek.Medium.Friday";
                public const string Monday = "Language.DaysOfWeek.Medium.Monday";
                public const string Saturday = "Language.DaysOfWeek.Medium.Saturday";
                public const string Sunday = "Language.DaysOfWeek.Medium.Sunday";
                public const string Thursday = "Language.DaysOfWeek.Medium.Thursday";
                public const string Tuesday = "Language.DaysOfWeek.Medium.Tuesday";
                public const string Wednesday = "Language.DaysOfWeek.Medium.Wednesday";
            }
            /// <summary>
            /// The Short keys differ from the Long and Medium ones only in the third segment.
            /// "Language.DaysOfWeek.Short.Thursday" is therefore a separate string from
            /// "Language.DaysOfWeek.Long.Thursday", and each needs its own text wherever keys are
            /// resolved.
            /// </summary>
            public static class Short {
                public const string Friday = "Language.DaysOfWeek.Short.Friday";
                public const string Monday = "Language.DaysOfWeek.Short.Monday";
                public const string Saturday = "Language.DaysOfWeek.Short.Saturday";
                public const string Sunday = "Language.DaysOfWeek.Short.Sunday";
                public const string Thursday = "Language.DaysOfWeek.Short.Thursday";
                public const string Tuesday = "Language.DaysOfWeek.Short.Tuesday";
                public const string Wednesday = "Language.DaysOfWeek.Short.Wednesday";
            }
        }

        /// <summary>
        /// Collects keys whose second segment is "Description". Top-level members here produce
        /// three-segment keys such as "Language.Description.Media". The nested classes below add a
        /// fourth segment, as in "Language.Description.Compliance.AllItemsRequired". Underscores
        /// inside a member name are copied into the key as they stand, while dots only ever mark a
        /// class boundary.
        /// </summary>
        public static class Description {
            /// <summary>
            /// Each key literal repeats its member name by hand. Renaming a member leaves its
            /// string unchanged, so the name and the literal have to be edited together to keep the
            /// path pattern that the rest of these constants follow.
            /// </summary>
            public const string Appointment_DayOfWeekStart = "Language.Description.Appointment_DayOfWeekStart";
            public const string Appointment_DefaultView = "Language.Description.Appointment_DefaultView";
            public const string Appointment_WorkingDays = "Language.Description.Appointment_WorkingDays";
            public const string Appointment_WorkingTimes = "Language.Description.Appointment_WorkingTimes";
            /// <summary>
            /// This key differs from Compliance.AutoGenerateCompliance in both segment count and
            /// spelling. The two values are "Language.Description.Auto_Generated_Compliance" and
            /// "Language.Description.Compliance.AutoGenerateCompliance". Swapping one constant for
            /// the other silently yields a different key, because both are plain strings.
            /// </summary>
            public const string Auto_Generated_Compliance = "Language.Description.Auto_Generated_Compliance";
            public const string CurrencyConversions = "Language.Description.CurrencyConversions";
            public const string CurrentlyEditing = "Language.Description.CurrentlyEditing";
            /// <summary>
            /// The four CvDocumentBuild members share a name prefix but not a nested class, so each
            /// stays at three segments, for example "Language.Description.CvDocumentBuildSelected".
            /// </summary>
            public const string CvDocumentBuildNoneAvailable = "Language.Description.CvDocumentBuildNoneAvailable";
            public const string CvDocumentBuildReadyToSubmit = "Language.Description.CvDocumentBuildReadyToSubmit";
            public const string CvDocumentBuildSelected = "Language.Description.CvDocumentBuildSelected";
            public const string CvDocumentBuildUnselected = "Language.Description.CvDocumentBuildUnselected";
            /// <summary>
            /// The key keeps the member's case exactly, "CVTemplate", while the CvDocumentBuild
            /// keys above use "Cv". A case-sensitive comparison treats those prefixes as different
            /// text.
            /// </summary>
            public const string CVTemplate = "Language.Description.CVTemplate";
            public const string Default_Appointment_Type = "Language.Description.Default_Appointment_Type";
            public const string DefaultCommentSetting = "Language.Description.DefaultCommentSetting";
            public const string Elevated_Account = "Language.Description.Elevated_Account";
            public const string Email_Exclusion = "Language.Description.Email_Exclusion";
            public const string Email_Notifications = "Language.Description.Email_Notifications";
            public const string EmailSettings = "Language.Description.EmailSettings";
            public const string Find_Record = "Language.Description.Find_Record";
            public const string GeoLocation_Download = "Language.Description.GeoLocation_Download";
            /// <summary>
            /// These eight Imu_MainMenu_ members group only by name prefix, not by a nested class.
            /// "Language.Description.Imu_MainMenu_Data" therefore has three segments, not four.
            /// </summary>
            public const string Imu_MainMenu_Compliance = "Language.Description.Imu_MainMenu_Compliance";
            public const string Imu_MainMenu_Data = "Language.Description.Imu_MainMenu_Data";
            public const string Imu_MainMenu_Integrations = "Language.Description.Imu_MainMenu_Integrations";
            public const string Imu_MainMenu_Settings = "Language.Description.Imu_MainMenu_Settings";
            public const string Imu_MainMenu_System = "Language.Description.Imu_MainMenu_System";
            public const string Imu_MainMenu_Templates = "Language.Description.Imu_MainMenu_Templates";
            public const string Imu_MainMenu_UserManagement = "Language.Description.Imu_MainMenu_UserManagement";
            public const string Imu_MainMenu_Utilities = "Language.Description.Imu_MainMenu_Utilities";
            public const string LoginConnectionAdministrator = "Language.Description.LoginConnectionAdministrator";
            public const string LoginConnectionTime = "Language.Description.LoginConnectionTime";
            public const string MaxGoogleAddresses = "Language.Description.MaxGoogleAddresses";
            public const string Media = "Language.Description.Media";
            public const string Media_ChannelLinking = "Language.Description.Media_ChannelLinking";
            public const string NoHostPort = "Language.Description.NoHostPort";
            public const string NotificationRecipientsWaterMark = "Language.Description.NotificationRecipientsWaterMark";
            public const string NotificationsReceived = "Language.Description.NotificationsReceived";
            /// <summary>
            /// C# is case-sensitive, so this constant OpenAi and the nested class OpenAI further
            /// down are different members of Description and can coexist. Their keys differ too.
            /// "Language.Description.OpenAi" is a key in its own right, while the class supplies
            /// "Language.Description.OpenAI.IntegrationConfig" and
            /// "Language.Description.OpenAI.IntegrationMessage".
            /// </summary>
            public const string OpenAi = "Language.Description.OpenAi";
            public const string OutstandingAttachments = "Language.Description.OutstandingAttachments";
            public const string PayrollExportPlacementSelection = "Language.Description.PayrollExportPlacementSelection";
            public const string PlacementExtensionWarnings = "Language.Description.PlacementExtensionWarnings";
            public const string RecordPosting = "Language.Description.RecordPosting";
            public const string ScanQrCode = "Language.Description.ScanQrCode";
            public const string SearchlightDiscover = "Language.Description.SearchlightDiscover";
            public const string Shortlist_Exclusion = "Language.Description.Shortlist_Exclusion";
            public const string SMTP_Details = "Language.Description.SMTP_Details";
            /// <summary>
            /// SpecialWords and SpecialWordsWarning are two whole literals. The warning key is not
            /// built from the first at run time, so editing one leaves the other as it is.
            /// </summary>
            public const string SpecialWords = "Language.Description.SpecialWords";
            public const string SpecialWordsWarning = "Language.Description.SpecialWordsWarning";
            public const string Submission_Exclusion = "Language.Description.Submission_Exclusion";
            public const string SystemUsers = "Language.Description.SystemUsers";
            public const string TeamsAndGroups = "Language.Description.TeamsAndGroups";
            /// <summary>
            /// Nested classes add a segment, so ClientId here gives
            /// "Language.Description.Broadbean.ClientId". This class and the one declared right
            /// after Compliance both declare IntegrationLicense, IntegrationMessage, PostDeletion
            /// and Username. Only the class segment keeps those pairs of keys apart, and only this
            /// class has ClientId.
            /// </summary>
            public static class Broadbean {
                public const string ClientId = "Language.Description.Broadbean.ClientId";
                public const string IntegrationLicense = "Language.Description.Broadbean.IntegrationLicense";
                public const string IntegrationMessage = "Language.Description.Broadbean.IntegrationMessage";
                public const string PostDeletion = "Language.Description.Broadbean.PostDeletion";
                public const string Username = "Language.Description.Broadbean.Username";
            }
            /// <summary>
            /// Two four-segment keys, for example
            /// "Language.Description.ClientFeedback.WhatIsSuggestion".
            /// </summary>
            public static class ClientFeedback {
                public const string SuggestionImportance = "Language.Description.ClientFeedback.SuggestionImportance";
                public const string WhatIsSuggestion = "Language.Description.ClientFeedback.WhatIsSuggestion";
            }
            /// <summary>
            /// Several keys here differ only by a suffix such as MinNumber, WithGaps or Template.
            /// Each combination is its own complete literal. ReferenceContinuity,
            /// ReferenceContinuityWithGaps and ReferenceContinuityWithGapsTemplate are three
            /// separate keys, and nothing in these classes composes them from parts.
            /// </summary>
            public static class Compliance {
                public const string AllItemRequiredForCompliance = "Language.Description.Compliance.AllItemRequiredForCompliance";
                public const string AllItemsRequired = "Language.Description.Compliance.AllItemsRequired";
                public const string AutoGenerateCompliance = "Language.Description.Compliance.AutoGenerateCompliance";
                public const string DateRangeDaysRemaining = "Language.Description.Compliance.DateRangeDaysRemaining";
                public const string EditComplianceCloseHint = "Language.Description.Compliance.EditComplianceCloseHint";
                /// <summary>
                /// Has_the_value_of keeps its underscores and lower-case words in the key:
                /// "Language.Description.Compliance.Has_the_value_of".
                /// </summary>
                public const string Has_the_value_of = "Language.Description.Compliance.Has_the_value_of";
                public const string MinimumItemsRequired = "Language.Description.Compliance.MinimumItemsRequired";
                public const string MinItemRequiredForCompliance = "Language.Description.Compliance.MinItemRequiredForCompliance";
                public const string MustCoverEntirePlacement = "Language.Description.Compliance.MustCoverEntirePlacement";
                public const string MustHaveAtLeastXDaysRemaining = "Language.Description.Compliance.MustHaveAtLeastXDaysRemaining";
                public const string OneItemRequiredForCompliance = "Language.Description.Compliance.OneItemRequiredForCompliance";
                public const string QuickPlacementComplianceFailure = "Language.Description.Compliance.QuickPlacementComplianceFailure";
                /// <summary>
                /// The five ReferenceContinuity keys must each be spelled in full at the call site.
                /// A caller that needs the gap-tolerant minimum-number variant uses
                /// ReferenceContinuityMinNumberWithGaps directly; it does not combine
                /// ReferenceContinuityMinNumber with a WithGaps value.
                /// </summary>
                public const string ReferenceContinuity = "Language.Description.Compliance.ReferenceContinuity";
                public const string ReferenceContinuityMinNumber = "Language.Description.Compliance.ReferenceContinuityMinNumber";
                public const string ReferenceContinuityMinNumberWithGaps = "Language.Description.Compliance.ReferenceContinuityMinNumberWithGaps";
                public const string ReferenceContinuityTemplate = "Language.Description.Compliance.ReferenceContinuityTemplate";
                public const string ReferenceContinuityWithGaps = "Language.Description.Compliance.ReferenceContinuityWithGaps";
                public const string ReferenceContinuityWithGapsTemplate = "Language.Description.Compliance.ReferenceContinuityWithGapsTemplate";
                public const string TemplateAtLeaseItemsRequired = "Language.Description.Compliance.TemplateAtLeaseItemsRequired";
            }
            /// <summary>
            /// This class mirrors four member names of the class declared before ClientFeedback.
            /// Its Username, for example, gives "Language.Description.LogicMelon.Username", which
            /// differs only in the third segment.
            /// </summary>
            public static class LogicMelon {
                public const string IntegrationLicense = "Language.Description.LogicMelon.IntegrationLicense";
                public const string IntegrationMessage = "Language.Description.LogicMelon.IntegrationMessage";
                public const string PostDeletion = "Language.Description.LogicMelon.PostDeletion";
                public const string Username = "Language.Description.LogicMelon.Username";
            }
            /// <summary>
            /// Line1 and Line2 produce "Language.Description.Mobile.Line1" and
            /// "Language.Description.Mobile.Line2". These are separate keys, not one key with a
            /// line index appended.
            /// </summary>
            public static class Mobile {
                public const string Line1 = "Language.Description.Mobile.Line1";
                public const string Line2 = "Language.Description.Mobile.Line2";
            }
            /// <summary>
            /// This nested class sits beside the top-level OpenAi constant and does not clash with
            /// it, as explained at that constant.
            /// </summary>
            public static class OpenAI {
                public const string IntegrationConfig = "Language.Description.OpenAI.IntegrationConfig";
                public const string IntegrationMessage = "Language.Description.OpenAI.IntegrationMessage";
            }
            /// <summary>
            /// This is the deepest nesting in this file: two class levels below Description.
            /// SetsCardSize therefore yields the five-segment key
            /// "Language.Description.OrgChart.Options.SetsCardSize".
            /// </summary>
            public static class OrgChart {
                public static class Options {
                    public const string SetsCardSize = "Language.Description.OrgChart.Options.SetsCardSize";
                }
            }
            /// <summary>
            /// Eight four-segment keys, for example "Language.Description.Outlook.NoIssues". Each
            /// is an independent literal, so adding a new key here means writing its full path by
            /// hand.
            /// </summary>
            public static class Outlook {
                public const string AddinDisabled = "Language.Description.Outlook.AddinDisabled";
                public const string Closed = "Language.Description.Outlook.Closed";
                public const string ConfigurationRequired = "Language.Description.Outlook.ConfigurationRequired";
                public const string MailProfileError = "Language.Description.Outlook.MailProfileError";
                public const string ModalDialog = "Language.Description.Outlook.ModalDialog";
                public const string NoIssues = "Language.Description.Outlook.NoIssues";
                public const string OutgoingEmailsLeftToBeProcessed = "Language.Description.Outlook.OutgoingEmailsLeftToBeProcessed";
                public const string SecurityContextError = "Language.Description.Outlook.SecurityContextError";
            }
            /// <summary>
            /// Holds 25 keys, each of the form "Language.Description.Permission." followed by the
            /// member name, for example "Language.Description.Permission.ExportData". These are
            /// text keys only and carry no permission logic themselves.
            /// </summary>
            public static class Permission {
                public const string AccessIMU = "Language.Description.Permission.AccessIMU";
                public const string AccessTimesheetsExpensesReport = "Language.Description.Permission.AccessTimesheetsExpensesReport";
                public const string AppointmentView = "Language.Description.Permission.AppointmentView";
                public const string BulkAssignAccessGroup = "Language.Description.Permission.BulkAssignAccessGroup";
                public const string BulkAssignData = "Language.Description.Permission.BulkAssignData";
                public const string CanPostToCommunityFeed = "Language.Description.Permission.CanPostToCommunityFeed";
                public const string CanPostToNoticeBoard = "Language.Description.Permission.CanPostToNoticeBoard";
                public const string DeleteMainRecords = "Language.Description.Permission.DeleteMainRecords";
                public const string DeleteOtherUsersCommunityPosts = "Language.Description.Permission.DeleteOtherUsersCommunityPosts";
                public const string EditFilledByForOtherUsersPlacement = "Language.Description.Permission.EditFilledByForOtherUsersPlacement";
                public const string EditObtainedByForOtherUsersJob = "Language.Description.Permission.EditObtainedByForOtherUsersJob";
                public const string ExportData = "Language.Description.Permission.ExportData";
                public const string ManageAssigneesForOtherUsers = "Language.Description.Permission.ManageAssigneesForOtherUsers";
                public const string ManageCommentsForOtherUsers = "Language.Description.Permission.ManageCommentsForOtherUsers";
                public const string ManageCompanyTerms = "Language.Description.Permission.ManageCompanyTerms";
                public const string ManageComplianceRequirements = "Language.Description.Permission.ManageComplianceRequirements";
                public const string ManageConsent = "Language.Description.Permission.ManageConsent";
                public const string ManageGlobalRecordGroups = "Language.Description.Permission.ManageGlobalRecordGroups";
                public const string ManageGlobalSearchTemplates = "Language.Description.Permission.ManageGlobalSearchTemplates";
                public const string ManageGlobalWordTemplates = "Language.Description.Permission.ManageGlobalWordTemplates";
                public const string ManageSplitFeesForOtherUsers = "Language.Description.Permission.ManageSplitFeesForOtherUsers";
                public const string ManageSuggestedKeywords = "Language.Description.Permission.ManageSuggestedKeywords";
                public const string ManageTimesheetsExpenses = "Language.Description.Permission.ManageTimesheetsExpenses";
                public const string ModifyProcessedTimesheetsExpenses = "Language.Description.Permission.ModifyProcessedTimesheetsExpenses";
                public const string TimesheetsAndExpensesOnJob = "Language.Description.Permission.TimesheetsAndExpensesOnJob";
            }
            /// <summary>
            /// Only one member, giving "Language.Description.Preferences.Search".
            /// </summary>
            public static class Preferences {
                public const string Search = "Language.Description.Preferences.Search";
            }
            /// <summary>
            /// QuickPlaceAction gives "Language.Description.QuickPlacement.QuickPlaceAction". It is
            /// separate from Compliance.QuickPlacementComplianceFailure, which lives under another
            /// class segment.
            /// </summary>
            public static class QuickPlacement {
                public const string QuickPlaceAction = "Language.Description.QuickPlacement.QuickPlaceAction";
            }
            public static class Radar {
                public const string Notification_Applicants = "Language.Description.Radar.Notification_Applicants";
            }
            /// <summary>
            /// PermissionLevelBase sits among report names but is just another key,
            /// "Language.Description.Report.PermissionLevelBase". Its value here is no prefix that
            /// the other report keys build on.
            /// </summary>
            public static class Report {
                public const string Comments = "Language.Description.Report.Comments";
                public const string CVSubmissions = "Language.Description.Report.CVSubmissions";
                public const string Finishers = "Language.Description.Report.Finishers";
                public const string Income = "Language.Description.Report.Income";
                public const string InterviewsReport = "Language.Description.Report.InterviewsReport";
                public const string JobStatistics = "Language.Description.Report.JobStatistics";
                public const string Meetings = "Language.Description.Report.Meetings";
                public const string Offers = "Language.Description.Report.Offers";
                public const string PermissionLevelBase = "Language.Description.Report.PermissionLevelBase";
                public const string PersonSubmissions = "Language.Description.Report.PersonSubmissions";
                public const string References = "Language.Description.Report.References";
                public const string Source = "Language.Description.Report.Source";
                public const string Starters = "Language.Description.Report.Starters";
                public const string UserStatistics = "Language.Description.Report.UserStatistics";
            }
            /// <summary>
            /// The singular Setting and the plural Settings below are separate classes with
            /// different segments. Terms here is "Language.Description.Setting.Terms", and Settings
            /// has no Terms member. Reaching for Settings.Terms fails to compile instead of
            /// silently picking this key.
            /// </summary>
            public static class Setting {
                public const string Terms = "Language.Description.Setting.Terms";
            }
            /// <summary>
            /// This is the largest group in this file. Member prefixes such as Toggle, Auto and
            /// Default are only naming; every key here still has four segments, for example
            /// "Language.Description.Settings.ToggleBirthYear".
            /// </summary>
            public static class Settings {
                public const string AddCommentSentReceivedEmail = "Language.Description.Settings.AddCommentSentReceivedEmail";
                /// <summary>
                /// AllowMobileAppAccess and the lower-case dramevioMobileAppAccess further down
                /// give two different keys.
                /// </summary>
                public const string AllowMobileAppAccess = "Language.Description.Settings.AllowMobileAppAccess";
                public const string AllowRememberPasswords = "Language.Description.Settings.AllowRememberPasswords";
                public const string ApplicantMarketingPreferences = "Language.Description.Settings.ApplicantMarketingPreferences";
                /// <summary>
                /// AttachSentReceivedEmail and MaxRecipientsToAttachSentReceivedEmail are unrelated
                /// literals, even though one name contains the other.
                /// </summary>
                public const string AttachSentReceivedEmail = "Language.Description.Settings.AttachSentReceivedEmail";
                public const string AutoApplicantInterviewConfirm = "Language.Description.Settings.AutoApplicantInterviewConfirm";
                public const string AutoAttachTermsDocument = "Language.Description.Settings.AutoAttachTermsDocument";
                public const string AutoCloseJobs = "Language.Description.Settings.AutoCloseJobs";
                public const string AutoContactInterviewConfirm = "Language.Description.Settings.AutoContactInterviewConfirm";
                public const string AutoExecuteMerge = "Language.Description.Settings.AutoExecuteMerge";
                public const string ClearBrowserCookies = "Language.Description.Settings.ClearBrowserCookies";
                public const string CommentReaderText = "Language.Description.Settings.CommentReaderText";
                public const string CommunityPostAudience = "Language.Description.Settings.CommunityPostAudience";
                public const string ContactMarketingPreferences = "Language.Description.Settings.ContactMarketingPreferences";
                public const string DefaultCommentType = "Language.Description.Settings.DefaultCommentType";
                public const string DefaultCountryCode = "Language.Description.Settings.DefaultCountryCode";
                public const string DefaultCurrency = "Language.Description.Settings.DefaultCurrency";
                public const string DefaultFont = "Language.Description.Settings.DefaultFont";
                public const string DefaultFontSize = "Language.Description.Settings.DefaultFontSize";
                public const string DefaultSignatureSignature = "Language.Description.Settings.DefaultSignatureSignature";
                public const string DefaultWorkType = "Language.Description.Settings.DefaultWorkType";
                public const string Distance = "Language.Description.Settings.Distance";
                public const string DomainActionExclusion = "Language.Description.Settings.DomainActionExclusion";
                public const string DomainMatchExclusion = "Language.Description.Settings.DomainMatchExclusion";
                public const string EnableProfessionStartDate = "Language.Description.Settings.EnableProfessionStartDate";
                public const string EnforceNewApplicantEmailDuplication = "Language.Description.Settings.EnforceNewApplicantEmailDuplication";
                /// <summary>
                /// GracePeriod and LapsedPeriod further down are separate keys with no shared
                /// value.
                /// </summary>
                public const string GracePeriod = "Language.Description.Settings.GracePeriod";
                /// <summary>
                /// This member name starts with a lower-case letter, and the key keeps that exact
                /// case: "Language.Description.Settings.dramevioMobileAppAccess". It is a different
                /// string from the key for AllowMobileAppAccess.
                /// </summary>
                public const string dramevioMobileAppAccess = "Language.Description.Settings.dramevioMobileAppAccess";
                public const string JobActivityCardSize = "Language.Description.Settings.JobActivityCardSize";
                public const string LapsedPeriod = "Language.Description.Settings.LapsedPeriod";
                public const string MapView = "Language.Description.Settings.MapView";
                public const string MaxRecipientsToAttachSentReceivedEmail = "Language.Description.Settings.MaxRecipientsToAttachSentReceivedEmail";
                public const string OutlookSignatureLocation = "Language.Description.Settings.OutlookSignatureLocation";
                public const string PopOutSearchResults = "Language.Description.Settings.PopOutSearchResults";
                public const string StartUp = "Language.Description.Settings.StartUp";
                public const string SubmissionsActivityColumns = "Language.Description.Settings.SubmissionsActivityColumns";
                public const string SubmissionsActivityPhotoVisibility = "Language.Description.Settings.SubmissionsActivityPhotoVisibility";
                public const string ToggleBirthYear = "Language.Description.Settings.ToggleBirthYear";
                /// <summary>
                /// ToggleDaxtraKeywords and ToggleDaxtraParsing share a name prefix but are
                /// distinct four-segment keys.
                /// </summary>
                public const string ToggleDaxtraKeywords = "Language.Description.Settings.ToggleDaxtraKeywords";
                public const string ToggleDaxtraParsing = "Language.Description.Settings.ToggleDaxtraParsing";
                public const string ToggleGoogleCompanies = "Language.Description.Settings.ToggleGoogleCompanies";
                public const string ToggleLinkedInApplicant = "Language.Description.Settings.ToggleLinkedInApplicant";
                public const string ToggleLinkedInContact = "Language.Description.Settings.ToggleLinkedInContact";
                public const string ToggleOriginalCVSubmission = "Language.Description.Settings.ToggleOriginalCVSubmission";
                public const string TogglePersonalPhotos = "Language.Description.Settings.TogglePersonalPhotos";
                public const string ToggleProtectedSearching = "Language.Description.Settings.ToggleProtectedSearching";
                public const string ToggleWebAddressLaunch = "Language.Description.Settings.ToggleWebAddressLaunch";
                public const string TwitterFeed = "Language.Description.Settings.TwitterFeed";
            }
            /// <summary>
            /// Four keys, for example "Language.Description.Timesheets.TimeEntryType".
            /// TimeEntryType and UnitEntryType are separate literals.
            /// </summary>
            public static class Timesheets {
                public const string PrePopulateTimesheets = "Language.Description.Timesheets.PrePopulateTimesheets";
                public const string TimeEntryType = "Language.Description.Timesheets.TimeEntryType";
                public const string UnitEntryType = "Language.Description.Timesheets.UnitEntryType";
                public const string UserPreference = "Language.Description.Timesheets.UserPreference";
            }
            /// <summary>
            /// Three keys, for example "Language.Description.Upgrade.ReleaseNotes".
            /// </summary>
            public static class Upgrade {
                public const string CloseSession = "Language.Description.Upgrade.CloseSession";
                public const string ReleaseNotes = "Language.Description.Upgrade.ReleaseNotes";
                public const string UpdateScheduled = "Language.Description.Upgrade.UpdateScheduled";
            }
        }

        /// <summary>
        /// EmailBody is its own group directly under DramevioLang, not under Description, so its
        /// key has three segments: "Language.EmailBody.Notification_Snapshot_Complete".
        /// </summary>
        public static class EmailBody {
            public const string Notification_Snapshot_Complete = "Language.EmailBody.Notification_Snapshot_Complete";
        }

        /// <summary>
        /// Job and Placement each have Created, Deleted and Modified keys. Terms has Cleared,
        /// Created and Modified, with Cleared in place of Deleted. A caller that builds the member
        /// choice from an action name must handle that difference.
        /// </summary>
        public static class EmailSubject {
            public const string JobCreated = "Language.EmailSubject.JobCreated";
            public const string JobDeleted = "Language.EmailSubject.JobDeleted";
            public const string JobModified = "Language.EmailSubject.JobModified";
            /// <summary>
            /// The same member name also appears in EmailBody, and only the second segment
            /// separates the two. This key is
            /// "Language.EmailSubject.Notification_Snapshot_Complete", the other is
            /// "Language.EmailBody.Notification_Snapshot_Complete". Both are strings, so picking
            /// the wrong class compiles without error and yields the other key.
            /// </summary>
            public const string Notification_Snapshot_Complete = "Language.EmailSubject.Notification_Snapshot_Complete";
            public const string PlacementCreated = "Language.EmailSubject.PlacementCreated";
            public const string PlacementDeleted = "Language.EmailSubject.PlacementDeleted";
            public const string PlacementModified = "Language.EmailSubject.PlacementModified";
            public const string TermsCleared = "Language.EmailSubject.TermsCleared";
            public const string TermsCreated = "Language.EmailSubject.TermsCreated";
            /// <summary>
            /// TermsModified ends the EmailSubject group. Its key is
            /// "Language.EmailSubject.TermsModified", built from the same path pattern as every
            /// other constant here.
            /// </summary>
            public const string TermsModified = "Language.EmailSubject.TermsModified";
        }
    }
    #endregion
}
