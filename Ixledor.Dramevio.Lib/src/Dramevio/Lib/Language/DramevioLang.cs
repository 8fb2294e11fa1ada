/*
 * Defines string keys for localized text, grouped into nested static classes; nothing here looks
 * up or returns text, so these members only supply the keys. Each value is built from the class
 * path below DramevioLang plus the member name, with Language in front, so
 * DramevioLang.Tooltip.Refresh holds "Language.Tooltip.Refresh". The groups are
 * SingleLine.OpenAISummary, ToolTip, and Tooltip with its own nested groups, and they share no
 * state. Every member is a const string, so each reference is replaced by the literal at compile
 * time, and a changed value reaches a caller only when that caller is rebuilt.
 */
namespace Ixledor.Dramevio.Lib.Language
{
    public static partial class DramevioLang
    {
        public static partial class SingleLine
        {
            /// <summary>
            /// Keys in this group carry both the SingleLine and the OpenAISummary segments, giving
            /// four dot-separated parts, such as
            /// Language.SingleLine.OpenAISummary.RequestingSummary. Moving this class out of
            /// SingleLine would change the member path, but the key strings would stay the same
            /// unless each one is edited to match.
            /// </summary>
            public static class OpenAISummary
            {
                /// <summary>
                /// The three keys here differ only in their last segment. A new one keeps the
                /// pattern by using the prefix Language.SingleLine.OpenAISummary, then a dot, then
                /// the new member name.
                /// </summary>
                public const string ProcessingCvContent = "Language.SingleLine.OpenAISummary.ProcessingCvContent";
                public const string ProcessingResponse = "Language.SingleLine.OpenAISummary.ProcessingResponse";
                public const string RequestingSummary = "Language.SingleLine.OpenAISummary.RequestingSummary";
            }

        }
        /// <summary>
        /// ToolTip, with a capital T in Tip, is a separate class from Tooltip further down, because
        /// C# identifiers are case-sensitive. The key strings keep the same casing, so
        /// Language.ToolTip.X and Language.Tooltip.X would be different keys under ordinal
        /// comparison. No member name appears in both classes, so even a case-insensitive
        /// comparison finds no collision between their keys.
        /// </summary>
        public static class ToolTip
        {
            public const string DuplicateRecordHint = "Language.ToolTip.DuplicateRecordHint";
            public const string ReadOnlyPreview = "Language.ToolTip.ReadOnlyPreview";
            /// <summary>
            /// The underscore in Separate_Emails is copied into the key unchanged. Member names are
            /// never reformatted on the way into a key, so this maps to
            /// Language.ToolTip.Separate_Emails and not to a spaced or camel-cased form.
            /// </summary>
            public const string Separate_Emails = "Language.ToolTip.Separate_Emails";
        }
        public static partial class Tooltip
        {
            /// <summary>
            /// Members placed directly in Tooltip have three-segment keys of the form
            /// Language.Tooltip.Name. The nested classes further down add a fourth segment, and
            /// BookingRate.FirstBaseRate adds a fifth.
            /// </summary>
            public const string AccessGroupPreferenceHint = "Language.Tooltip.AccessGroupPreferenceHint";
            /// <summary>
            /// The key copies this member name character for character, underscore included. If the
            /// member is renamed, the string has to be edited to match, or the name-to-key pattern
            /// no longer holds.
            /// </summary>
            public const string Act_DblClickOpenReadOnlyDocument = "Language.Tooltip.Act_DblClickOpenReadOnlyDocument";
            public const string AdvancedFind_MinimumCriteria = "Language.Tooltip.AdvancedFind_MinimumCriteria";
            public const string AdvancedFind_TextFilter = "Language.Tooltip.AdvancedFind_TextFilter";
            /// <summary>
            /// The three AgencyApplicant_ keys share a prefix only inside their last segment. They
            /// are flat members, not a nested class, so an underscore follows AgencyApplicant
            /// rather than a dot.
            /// </summary>
            public const string AgencyApplicant_ExistingStatus = "Language.Tooltip.AgencyApplicant_ExistingStatus";
            public const string AgencyApplicant_NewStatus = "Language.Tooltip.AgencyApplicant_NewStatus";
            public const string AgencyApplicant_UnconfirmedStatus = "Language.Tooltip.AgencyApplicant_UnconfirmedStatus";
            /// <summary>
            /// The AllowXToolTipText names spell ToolTip with a capital T inside the member name,
            /// yet their keys sit under the Tooltip segment. The segment comes from the enclosing
            /// class, while the casing of the last part comes from the member, giving
            /// Language.Tooltip.AllowInterviewToolTipText.
            /// </summary>
            public const string AllowInterviewToolTipText = "Language.Tooltip.AllowInterviewToolTipText";
            public const string AllowPartPlacementToolTipText = "Language.Tooltip.AllowPartPlacementToolTipText";
            public const string AllowPayrollToolTipText = "Language.Tooltip.AllowPayrollToolTipText";
            public const string AllowPlacementToolTipText = "Language.Tooltip.AllowPlacementToolTipText";
            public const string AllowSendingCvToolTipText = "Language.Tooltip.AllowSendingCvToolTipText";
            public const string AllowTimesheetsToolTipText = "Language.Tooltip.AllowTimesheetsToolTipText";
            /// <summary>
            /// A single-word member gives the shortest form of key in this class, Language.Tooltip
            /// plus one name, with no prefix or suffix to group it with others.
            /// </summary>
            public const string Anthem = "Language.Tooltip.Anthem";
            public const string ApiThrottleHint = "Language.Tooltip.ApiThrottleHint";
            public const string ApplicantScans = "Language.Tooltip.ApplicantScans";
            /// <summary>
            /// Appointment_Cancel and Appointment_CancelTheAppointment are two distinct strings,
            /// and so are Appointment_GoTo and Appointment_GoToAssociatedRecord. Nothing here
            /// derives the longer key from the shorter one.
            /// </summary>
            public const string Appointment_Cancel = "Language.Tooltip.Appointment_Cancel";
            public const string Appointment_CancelTheAppointment = "Language.Tooltip.Appointment_CancelTheAppointment";
            public const string Appointment_Complete = "Language.Tooltip.Appointment_Complete";
            public const string Appointment_EditAppointment = "Language.Tooltip.Appointment_EditAppointment";
            public const string Appointment_GoTo = "Language.Tooltip.Appointment_GoTo";
            public const string Appointment_GoToAssociatedRecord = "Language.Tooltip.Appointment_GoToAssociatedRecord";
            public const string Appointment_MarkAsCompleted = "Language.Tooltip.Appointment_MarkAsCompleted";
            public const string Appointment_View = "Language.Tooltip.Appointment_View";
            public const string Attachment_Secondary_Link = "Language.Tooltip.Attachment_Secondary_Link";
            /// <summary>
            /// These two keys differ only in their final word, FixedFee versus Interval, which is
            /// the same split used by the Compliance FixedFeePlacementFilter and
            /// IntervalPlacementFilter keys further down.
            /// </summary>
            public const string AutoComplianceChargeTypeFixedFee = "Language.Tooltip.AutoComplianceChargeTypeFixedFee";
            public const string AutoComplianceChargeTypeInterval = "Language.Tooltip.AutoComplianceChargeTypeInterval";
            /// <summary>
            /// These four keys pair an Invalid key with a NoMarketing key for bulk email and for
            /// bulk SMS. Their casing, such as Sms rather than SMS, is exactly what the key strings
            /// carry.
            /// </summary>
            public const string BulkEmailInvalidEmail = "Language.Tooltip.BulkEmailInvalidEmail";
            public const string BulkEmailNoMarketing = "Language.Tooltip.BulkEmailNoMarketing";
            public const string BulkSmsInvalidSms = "Language.Tooltip.BulkSmsInvalidSms";
            public const string BulkSmsNoMarketing = "Language.Tooltip.BulkSmsNoMarketing";
            public const string CallPriorityHint = "Language.Tooltip.CallPriorityHint";
            /// <summary>
            /// Can_Assign, Can_Remove and Can_View are flat keys. The Permissions...TooltipText
            /// members further down form a separate set with different strings, and only that later
            /// set has a Modify entry.
            /// </summary>
            public const string Can_Assign = "Language.Tooltip.Can_Assign";
            public const string Can_Remove = "Language.Tooltip.Can_Remove";
            public const string Can_View = "Language.Tooltip.Can_View";
            public const string Caps_Warning = "Language.Tooltip.Caps_Warning";
            public const string CheckedOutLocalFileNotFound = "Language.Tooltip.CheckedOutLocalFileNotFound";
            public const string Clear_Email = "Language.Tooltip.Clear_Email";
            public const string CommentCategory = "Language.Tooltip.CommentCategory";
            /// <summary>
            /// The Communication_ keys have a None variant for dialing, email and SMS, but only SMS
            /// also has a plain SendSms key. A given channel cannot be assumed to have both forms.
            /// </summary>
            public const string Communication_DialTelephoneNone = "Language.Tooltip.Communication_DialTelephoneNone";
            public const string Communication_Method_Invalid = "Language.Tooltip.Communication_Method_Invalid";
            public const string Communication_SendEmailNone = "Language.Tooltip.Communication_SendEmailNone";
            public const string Communication_SendSms = "Language.Tooltip.Communication_SendSms";
            public const string Communication_SendSmsNone = "Language.Tooltip.Communication_SendSmsNone";
            public const string Community = "Language.Tooltip.Community";
            public const string Compliance_Manager = "Language.Tooltip.Compliance_Manager";
            public const string ConnectedClientServer = "Language.Tooltip.ConnectedClientServer";
            public const string ConnectedCloud = "Language.Tooltip.ConnectedCloud";
            /// <summary>
            /// There is one key for each consent option named here: Consent, None and Reject.
            /// Nothing builds these keys from an option name, so a new option needs its own
            /// constant.
            /// </summary>
            public const string ConsentOptionConsent = "Language.Tooltip.ConsentOptionConsent";
            public const string ConsentOptionNone = "Language.Tooltip.ConsentOptionNone";
            public const string ConsentOptionReject = "Language.Tooltip.ConsentOptionReject";
            public const string CurrencyChange = "Language.Tooltip.CurrencyChange";
            public const string CurrencyInputRate = "Language.Tooltip.CurrencyInputRate";
            public const string DefaultCommentType = "Language.Tooltip.DefaultCommentType";
            public const string DocumentLibrary = "Language.Tooltip.DocumentLibrary";
            /// <summary>
            /// The bare word Email gives Language.Tooltip.Email. It is a separate string from each
            /// of the Email_ keys that follow, not a base that they extend.
            /// </summary>
            public const string Email = "Language.Tooltip.Email";
            public const string Email_Forward = "Language.Tooltip.Email_Forward";
            /// <summary>
            /// The three Email_Mode_ keys cover General, MainRecord and OtherRecord. Another mode
            /// would keep the pattern by taking the same Email_Mode_ prefix.
            /// </summary>
            public const string Email_Mode_General = "Language.Tooltip.Email_Mode_General";
            public const string Email_Mode_MainRecord = "Language.Tooltip.Email_Mode_MainRecord";
            public const string Email_Mode_OtherRecord = "Language.Tooltip.Email_Mode_OtherRecord";
            public const string Employment_Search_Information_Header = "Language.Tooltip.Employment_Search_Information_Header";
            public const string Employment_Search_Preferences_Header = "Language.Tooltip.Employment_Search_Preferences_Header";
            public const string Employment_TypeFilterForMultiplePlacements = "Language.Tooltip.Employment_TypeFilterForMultiplePlacements";
            public const string Expand_Collapse_Menu = "Language.Tooltip.Expand_Collapse_Menu";
            public const string Expense_PaidBy = "Language.Tooltip.Expense_PaidBy";
            public const string Experimental = "Language.Tooltip.Experimental";
            public const string Feature_Enabled = "Language.Tooltip.Feature_Enabled";
            public const string Feature_Level = "Language.Tooltip.Feature_Level";
            /// <summary>
            /// There are six Flag keys, FlagNone plus five colours. The colour word is part of both
            /// the member name and the key, so a colour with no constant here has no key.
            /// </summary>
            public const string FlagBlue = "Language.Tooltip.FlagBlue";
            public const string FlagGreen = "Language.Tooltip.FlagGreen";
            public const string FlagNone = "Language.Tooltip.FlagNone";
            public const string FlagPurple = "Language.Tooltip.FlagPurple";
            public const string FlagRed = "Language.Tooltip.FlagRed";
            public const string FlagYellow = "Language.Tooltip.FlagYellow";
            /// <summary>
            /// Hard_Restriction and Soft_Restriction, further down, form a pair of flat keys that
            /// share the _Restriction suffix.
            /// </summary>
            public const string Hard_Restriction = "Language.Tooltip.Hard_Restriction";
            public const string Hide_Group = "Language.Tooltip.Hide_Group";
            /// <summary>
            /// IMAP, POP3 and SMTP keep their all-caps spelling in the key strings, so the exact
            /// values are Language.Tooltip.IMAP, Language.Tooltip.POP3 and Language.Tooltip.SMTP.
            /// </summary>
            public const string IMAP = "Language.Tooltip.IMAP";
            public const string InheritedAccessGroup = "Language.Tooltip.InheritedAccessGroup";
            /// <summary>
            /// The lowercase "dramevio" is kept in both the member name and the key. Changing its
            /// case in the string produces a different key from the one the translations were
            /// stored under.
            /// </summary>
            public const string dramevio_Management_Utility = "Language.Tooltip.dramevio_Management_Utility";
            /// <summary>
            /// The same lowercase dramevio begins this name, here with no underscore after it, so
            /// the key is Language.Tooltip.dramevioManualsGuides.
            /// </summary>
            public const string dramevioManualsGuides = "Language.Tooltip.dramevioManualsGuides";
            /// <summary>
            /// Job_Modified, Placement_Modified and Terms_Modified share the _Modified suffix but
            /// are spread apart by name. Each one is an independent flat key.
            /// </summary>
            public const string Job_Modified = "Language.Tooltip.Job_Modified";
            public const string JobChargeHint = "Language.Tooltip.JobChargeHint";
            public const string JobFirstRateHint = "Language.Tooltip.JobFirstRateHint";
            public const string JobMarketedSourceHint = "Language.Tooltip.JobMarketedSourceHint";
            public const string JobPlacementsHint = "Language.Tooltip.JobPlacementsHint";
            public const string JobPONumberHint = "Language.Tooltip.JobPONumberHint";
            public const string JustMineHint = "Language.Tooltip.JustMineHint";
            public const string KeyboardShortcuts = "Language.Tooltip.KeyboardShortcuts";
            public const string KeywordAliasPrompt = "Language.Tooltip.KeywordAliasPrompt";
            public const string KPITracker = "Language.Tooltip.KPITracker";
            public const string Leads = "Language.Tooltip.Leads";
            public const string Learn_More = "Language.Tooltip.Learn_More";
            public const string Leaver = "Language.Tooltip.Leaver";
            /// <summary>
            /// The lowercase "dramevio" inside this key must match the stored translation entry
            /// exactly, for the same reason as the keys above.
            /// </summary>
            public const string Link_dramevio_company = "Language.Tooltip.Link_dramevio_company";
            public const string Linked_Jobs = "Language.Tooltip.Linked_Jobs";
            /// <summary>
            /// These three keys share the ListEmailRecipientView_ prefix as flat members rather
            /// than forming a nested class, so an underscore follows that word in the key, not a
            /// dot.
            /// </summary>
            public const string ListEmailRecipientView_IndeterminedRecipient = "Language.Tooltip.ListEmailRecipientView_IndeterminedRecipient";
            public const string ListEmailRecipientView_InvalidRecipient = "Language.Tooltip.ListEmailRecipientView_InvalidRecipient";
            public const string ListEmailRecipientView_UnknownItemTemplate = "Language.Tooltip.ListEmailRecipientView_UnknownItemTemplate";
            public const string ListItemDefaultSystemTypeChange = "Language.Tooltip.ListItemDefaultSystemTypeChange";
            public const string LiveActivity = "Language.Tooltip.LiveActivity";
            public const string LiveJobs = "Language.Tooltip.LiveJobs";
            public const string Locked_For_Editing = "Language.Tooltip.Locked_For_Editing";
            /// <summary>
            /// The separator after a group word varies across this class. Login has none,
            /// MultiBoolSettingControl is followed by an underscore, and nested classes use a dot.
            /// Each key still mirrors its own member name exactly.
            /// </summary>
            public const string LoginChangePassword = "Language.Tooltip.LoginChangePassword";
            public const string LoginConfigure = "Language.Tooltip.LoginConfigure";
            public const string LoginControlAllow = "Language.Tooltip.LoginControlAllow";
            public const string LoginControlDeny = "Language.Tooltip.LoginControlDeny";
            public const string LoginPrivacyPolicy = "Language.Tooltip.LoginPrivacyPolicy";
            public const string LoginRemove = "Language.Tooltip.LoginRemove";
            public const string LoginSpeedTest = "Language.Tooltip.LoginSpeedTest";
            /// <summary>
            /// Mandatory_Fields_Keywords and the two Multi keys are flat members of Tooltip. The
            /// nested Mandatory_Fields class further down has the same leading words but adds a
            /// dot, so Language.Tooltip.Mandatory_Fields_Keywords and
            /// Language.Tooltip.Mandatory_Fields.CompanyAddress never collide.
            /// </summary>
            public const string Mandatory_Fields_Keywords = "Language.Tooltip.Mandatory_Fields_Keywords";
            /// <summary>
            /// AllToggled and AnyToggled differ by a single letter. A one-letter slip in either
            /// string would leave both constants holding the same key.
            /// </summary>
            public const string Mandatory_Fields_Multi_AllToggled = "Language.Tooltip.Mandatory_Fields_Multi_AllToggled";
            public const string Mandatory_Fields_Multi_AnyToggled = "Language.Tooltip.Mandatory_Fields_Multi_AnyToggled";
            /// <summary>
            /// Applicant and Contact each get a Cv, an Email and an Sms key, six in all, each named
            /// Market, then the party, then the channel, then Hint.
            /// </summary>
            public const string MarketApplicantCvHint = "Language.Tooltip.MarketApplicantCvHint";
            public const string MarketApplicantEmailHint = "Language.Tooltip.MarketApplicantEmailHint";
            public const string MarketApplicantSmsHint = "Language.Tooltip.MarketApplicantSmsHint";
            public const string MarketContactCvHint = "Language.Tooltip.MarketContactCvHint";
            public const string MarketContactEmailHint = "Language.Tooltip.MarketContactEmailHint";
            public const string MarketContactSmsHint = "Language.Tooltip.MarketContactSmsHint";
            /// <summary>
            /// MarketedCV_RemoveInvalid spells CV in capitals, while MarketedCvNotSelected and
            /// MarketedCvSelected use Cv. Each key string keeps its own spelling, so matching a key
            /// by its text depends on that exact casing.
            /// </summary>
            public const string MarketedCV_RemoveInvalid = "Language.Tooltip.MarketedCV_RemoveInvalid";
            public const string MarketedCvNotSelected = "Language.Tooltip.MarketedCvNotSelected";
            public const string MarketedCvSelected = "Language.Tooltip.MarketedCvSelected";
            public const string MarketedEventName = "Language.Tooltip.MarketedEventName";
            /// <summary>
            /// Toggle_Branch and Toggle_Item add a second underscore inside the last segment. The
            /// key still has three parts, because only dots separate segments.
            /// </summary>
            public const string MergeFieldManagementView_Format = "Language.Tooltip.MergeFieldManagementView_Format";
            public const string MergeFieldManagementView_Save = "Language.Tooltip.MergeFieldManagementView_Save";
            public const string MergeFieldManagementView_Toggle_Branch = "Language.Tooltip.MergeFieldManagementView_Toggle_Branch";
            public const string MergeFieldManagementView_Toggle_Item = "Language.Tooltip.MergeFieldManagementView_Toggle_Item";
            public const string MeritDefaultTaxTypeHint = "Language.Tooltip.MeritDefaultTaxTypeHint";
            /// <summary>
            /// Each action named for this control has its own constant. An action with no constant
            /// here has no key.
            /// </summary>
            public const string MultiBoolSettingControl_Add = "Language.Tooltip.MultiBoolSettingControl_Add";
            public const string MultiBoolSettingControl_Apply = "Language.Tooltip.MultiBoolSettingControl_Apply";
            public const string MultiBoolSettingControl_Archive = "Language.Tooltip.MultiBoolSettingControl_Archive";
            public const string MultiBoolSettingControl_Delete = "Language.Tooltip.MultiBoolSettingControl_Delete";
            public const string MultiBoolSettingControl_Modify = "Language.Tooltip.MultiBoolSettingControl_Modify";
            public const string MultiBoolSettingControl_Use = "Language.Tooltip.MultiBoolSettingControl_Use";
            public const string MultipleRecordSupport = "Language.Tooltip.MultipleRecordSupport";
            public const string NavigateBack = "Language.Tooltip.NavigateBack";
            public const string NavigateForward = "Language.Tooltip.NavigateForward";
            public const string NewAppointment = "Language.Tooltip.NewAppointment";
            public const string NewRecords = "Language.Tooltip.NewRecords";
            public const string NewSms = "Language.Tooltip.NewSms";
            public const string NoAccessGroupHint = "Language.Tooltip.NoAccessGroupHint";
            /// <summary>
            /// This name and NotifyOnExpiryTooltipText end in TooltipText with a lowercase t, while
            /// the AllowXToolTipText members and NotUsedInComplianceToolTipText use a capital T.
            /// The key copies whichever casing the member has.
            /// </summary>
            public const string NotificationDaysTooltipText = "Language.Tooltip.NotificationDaysTooltipText";
            public const string NotificationRecipients = "Language.Tooltip.NotificationRecipients";
            public const string Notify_Applicant_Owners = "Language.Tooltip.Notify_Applicant_Owners";
            public const string Notify_Assigned = "Language.Tooltip.Notify_Assigned";
            /// <summary>
            /// Notify_On_Expiry and NotifyOnExpiryTooltipText, on the next line, are different
            /// strings, one with underscores and one without, and they form two separate keys.
            /// </summary>
            public const string Notify_On_Expiry = "Language.Tooltip.Notify_On_Expiry";
            public const string NotifyOnExpiryTooltipText = "Language.Tooltip.NotifyOnExpiryTooltipText";
            public const string NotUsedInComplianceToolTipText = "Language.Tooltip.NotUsedInComplianceToolTipText";
            public const string Open_the_attachment = "Language.Tooltip.Open_the_attachment";
            public const string OpenEmailManagement = "Language.Tooltip.OpenEmailManagement";
            public const string OpensCommunity = "Language.Tooltip.OpensCommunity";
            public const string OpensCvMarketing = "Language.Tooltip.OpensCvMarketing";
            public const string OpensFinancialExports = "Language.Tooltip.OpensFinancialExports";
            public const string OpensLetterTemplates = "Language.Tooltip.OpensLetterTemplates";
            public const string OpensPlacementCheckIn = "Language.Tooltip.OpensPlacementCheckIn";
            public const string OpensScheduledCalls = "Language.Tooltip.OpensScheduledCalls";
            public const string OpensTimesheet = "Language.Tooltip.OpensTimesheet";
            public const string OutlookReaderGoToRecord = "Language.Tooltip.OutlookReaderGoToRecord";
            public const string OutlookReaderUpdateCv = "Language.Tooltip.OutlookReaderUpdateCv";
            /// <summary>
            /// The four Permissions...TooltipText keys cover Assign, Modify, Remove and View, one
            /// constant for each.
            /// </summary>
            public const string PermissionsAssignTooltipText = "Language.Tooltip.PermissionsAssignTooltipText";
            public const string PermissionsModifyTooltipText = "Language.Tooltip.PermissionsModifyTooltipText";
            public const string PermissionsRemoveTooltipText = "Language.Tooltip.PermissionsRemoveTooltipText";
            public const string PermissionsViewTooltipText = "Language.Tooltip.PermissionsViewTooltipText";
            public const string PersonExclusion_Applicant = "Language.Tooltip.PersonExclusion_Applicant";
            public const string PersonExclusion_Caution = "Language.Tooltip.PersonExclusion_Caution";
            public const string PersonExclusion_Contact = "Language.Tooltip.PersonExclusion_Contact";
            public const string PersonExclusion_Mutual = "Language.Tooltip.PersonExclusion_Mutual";
            public const string PersonExclusion_Prevention = "Language.Tooltip.PersonExclusion_Prevention";
            public const string Pinned_post = "Language.Tooltip.Pinned_post";
            public const string Placement_Modified = "Language.Tooltip.Placement_Modified";
            /// <summary>
            /// PlacementFilledRebatesValueHint and PlacementFirstRateHint begin with the singular
            /// Placement, while the following run begins with Placements. The two prefixes give
            /// different key strings.
            /// </summary>
            public const string PlacementFilledRebatesValueHint = "Language.Tooltip.PlacementFilledRebatesValueHint";
            public const string PlacementFirstRateHint = "Language.Tooltip.PlacementFirstRateHint";
            /// <summary>
            /// These names combine Filled, Rebates, Splits, Obtained or Shared, and Total in fixed
            /// ways. Each combination is its own constant, and no key is assembled from those
            /// parts.
            /// </summary>
            public const string PlacementsFilledRebatesSplitsObtainedValueHint = "Language.Tooltip.PlacementsFilledRebatesSplitsObtainedValueHint";
            public const string PlacementsFilledRebatesSplitsSharedValueHint = "Language.Tooltip.PlacementsFilledRebatesSplitsSharedValueHint";
            public const string PlacementsFilledRebatesTotalValueHint = "Language.Tooltip.PlacementsFilledRebatesTotalValueHint";
            public const string PlacementsFilledSplitsObtainedValueHint = "Language.Tooltip.PlacementsFilledSplitsObtainedValueHint";
            public const string PlacementsFilledSplitsSharedValueHint = "Language.Tooltip.PlacementsFilledSplitsSharedValueHint";
            public const string PlacementsFilledTotalValueHint = "Language.Tooltip.PlacementsFilledTotalValueHint";
            public const string PlacementsFilledValueHint = "Language.Tooltip.PlacementsFilledValueHint";
            public const string PlacementsTotalValueHint = "Language.Tooltip.PlacementsTotalValueHint";
            public const string POP3 = "Language.Tooltip.POP3";
            /// <summary>
            /// The four RecordActionNo...Permission keys cover Add, Archive, Edit and Restore.
            /// RecordActionRestore on the next line-pair is a separate key without the
            /// No...Permission wrapping.
            /// </summary>
            public const string RecordActionNoAddPermission = "Language.Tooltip.RecordActionNoAddPermission";
            public const string RecordActionNoArchivePermission = "Language.Tooltip.RecordActionNoArchivePermission";
            public const string RecordActionNoEditPermission = "Language.Tooltip.RecordActionNoEditPermission";
            public const string RecordActionNoRestorePermission = "Language.Tooltip.RecordActionNoRestorePermission";
            public const string RecordActionRestore = "Language.Tooltip.RecordActionRestore";
            public const string RecordAmendmentUtility = "Language.Tooltip.RecordAmendmentUtility";
            public const string RecordGroups = "Language.Tooltip.RecordGroups";
            public const string RecordSearch = "Language.Tooltip.RecordSearch";
            public const string ReferenceEmploymentHint = "Language.Tooltip.ReferenceEmploymentHint";
            /// <summary>
            /// Refresh and Refresh_Inbox are different keys. Nothing here links the bare Refresh to
            /// the longer form.
            /// </summary>
            public const string Refresh = "Language.Tooltip.Refresh";
            public const string Refresh_Inbox = "Language.Tooltip.Refresh_Inbox";
            public const string RestrictToListTooltipText = "Language.Tooltip.RestrictToListTooltipText";
            public const string SearchOriginalCv = "Language.Tooltip.SearchOriginalCv";
            /// <summary>
            /// Each search comparison named here, Between, DoesNotMatch, Equals, GreaterThan,
            /// LessThan and NotAssigned, has its own SearchValue key.
            /// </summary>
            public const string SearchValueBetween = "Language.Tooltip.SearchValueBetween";
            public const string SearchValueDoesNotMatch = "Language.Tooltip.SearchValueDoesNotMatch";
            public const string SearchValueEquals = "Language.Tooltip.SearchValueEquals";
            public const string SearchValueGreaterThan = "Language.Tooltip.SearchValueGreaterThan";
            public const string SearchValueLessThan = "Language.Tooltip.SearchValueLessThan";
            public const string SearchValueNotAssigned = "Language.Tooltip.SearchValueNotAssigned";
            public const string Show_Group = "Language.Tooltip.Show_Group";
            public const string SMTP = "Language.Tooltip.SMTP";
            public const string Soft_Restriction = "Language.Tooltip.Soft_Restriction";
            /// <summary>
            /// The five TempManagement_ keys are flat members sharing one prefix, so they have
            /// three segments, like the other underscore groups in this class.
            /// </summary>
            public const string TempManagement_AddRecordGroup = "Language.Tooltip.TempManagement_AddRecordGroup";
            public const string TempManagement_PlaceCurrent = "Language.Tooltip.TempManagement_PlaceCurrent";
            public const string TempManagement_ProspectCurrent = "Language.Tooltip.TempManagement_ProspectCurrent";
            public const string TempManagement_QuickPlace = "Language.Tooltip.TempManagement_QuickPlace";
            public const string TempManagement_SendCvCurrent = "Language.Tooltip.TempManagement_SendCvCurrent";
            public const string Terms_Modified = "Language.Tooltip.Terms_Modified";
            /// <summary>
            /// These two members keep whole phrases, lowercase words included, in their names, and
            /// each key repeats its phrase verbatim after Language.Tooltip.
            /// </summary>
            public const string Time_off_where_a_replacement_is_required = "Language.Tooltip.Time_off_where_a_replacement_is_required";
            public const string Time_off_with_no_replacement_required = "Language.Tooltip.Time_off_with_no_replacement_required";
            /// <summary>
            /// There is one TimesheetAuth key for each approver mode named here: All, Ordered and
            /// Single.
            /// </summary>
            public const string TimesheetAuthAllApprover = "Language.Tooltip.TimesheetAuthAllApprover";
            public const string TimesheetAuthOrderedApprover = "Language.Tooltip.TimesheetAuthOrderedApprover";
            public const string TimesheetAuthSingleApprover = "Language.Tooltip.TimesheetAuthSingleApprover";
            public const string Tools_Extensions = "Language.Tooltip.Tools_Extensions";
            /// <summary>
            /// There is one key for each boolean state of the control, False and True. A third
            /// state would need a new constant.
            /// </summary>
            public const string TrueFalseTextValueInputControl_False = "Language.Tooltip.TrueFalseTextValueInputControl_False";
            public const string TrueFalseTextValueInputControl_True = "Language.Tooltip.TrueFalseTextValueInputControl_True";
            public const string Unpinned_post = "Language.Tooltip.Unpinned_post";
            public const string UserManagement_ManageGroupsAndTeams = "Language.Tooltip.UserManagement_ManageGroupsAndTeams";
            /// <summary>
            /// Nested classes from here on add their own name as a segment. For example,
            /// ActiveWorkItem.SaveChanges holds Language.Tooltip.ActiveWorkItem.SaveChanges.
            /// </summary>
            public static class ActiveWorkItem
            {
                public const string Cancel = "Language.Tooltip.ActiveWorkItem.Cancel";
                public const string DiscardChanges = "Language.Tooltip.ActiveWorkItem.DiscardChanges";
                public const string Ignore = "Language.Tooltip.ActiveWorkItem.Ignore";
                public const string SaveChanges = "Language.Tooltip.ActiveWorkItem.SaveChanges";
            }

            public static class Applicant
            {
                public const string Most_Recent = "Language.Tooltip.Applicant.Most_Recent";
                public const string Most_Recent_Employment_Information = "Language.Tooltip.Applicant.Most_Recent_Employment_Information";
                /// <summary>
                /// Most_Recent_Employment_Information and its forms numbered 1 to 4 are five
                /// separate keys. The digit is literal text at the end of the key, as in
                /// Language.Tooltip.Applicant.Most_Recent_Employment_Information3, and the
                /// unnumbered key is a string of its own rather than a base the others extend.
                /// </summary>
                public const string Most_Recent_Employment_Information1 = "Language.Tooltip.Applicant.Most_Recent_Employment_Information1";
                public const string Most_Recent_Employment_Information2 = "Language.Tooltip.Applicant.Most_Recent_Employment_Information2";
                public const string Most_Recent_Employment_Information3 = "Language.Tooltip.Applicant.Most_Recent_Employment_Information3";
                public const string Most_Recent_Employment_Information4 = "Language.Tooltip.Applicant.Most_Recent_Employment_Information4";
            }

            /// <summary>
            /// Appointment.ViewCalendars gives Language.Tooltip.Appointment.ViewCalendars, with a
            /// dot after Appointment, while the flat Appointment_ keys above use an underscore. The
            /// two groups cannot overlap.
            /// </summary>
            public static class Appointment
            {
                public const string ViewCalendars = "Language.Tooltip.Appointment.ViewCalendars";
            }

            /// <summary>
            /// BookingRate holds no constants of its own, only the FirstBaseRate class, so every
            /// key beneath it begins Language.Tooltip.BookingRate.FirstBaseRate.
            /// </summary>
            public static class BookingRate
            {
                /// <summary>
                /// Nesting this class inside BookingRate, which sits inside Tooltip, gives
                /// NoDeleteOption a five-segment key: Language, Tooltip, BookingRate, FirstBaseRate
                /// and NoDeleteOption.
                /// </summary>
                public static class FirstBaseRate
                {
                    public const string NoDeleteOption = "Language.Tooltip.BookingRate.FirstBaseRate.NoDeleteOption";
                }

            }
            /// <summary>
            /// Each member repeats BulkAssign in its own name, so that word appears twice in every
            /// key, as in Language.Tooltip.BulkAssign.BulkAssignAssigneeAssign. Shortening a member
            /// name without editing its string would break the name-to-key pattern.
            /// </summary>
            public static class BulkAssign
            {
                public const string BulkAssignAssigneeAssign = "Language.Tooltip.BulkAssign.BulkAssignAssigneeAssign";
                public const string BulkAssignAssigneeNoChange = "Language.Tooltip.BulkAssign.BulkAssignAssigneeNoChange";
                public const string BulkAssignAssigneeUnassign = "Language.Tooltip.BulkAssign.BulkAssignAssigneeUnassign";
            }

            public static class BulkExtensionWarnings
            {
                public const string Compliance = "Language.Tooltip.BulkExtensionWarnings.Compliance";
                public const string EndDate = "Language.Tooltip.BulkExtensionWarnings.EndDate";
                /// <summary>
                /// EndDate and EndDateMultiple are separate keys. The Multiple form is a string of
                /// its own, not derived from EndDate.
                /// </summary>
                public const string EndDateMultiple = "Language.Tooltip.BulkExtensionWarnings.EndDateMultiple";
                public const string WorkType = "Language.Tooltip.BulkExtensionWarnings.WorkType";
            }

            /// <summary>
            /// Language.Tooltip.CommentsReport.Category and the flat
            /// Language.Tooltip.CommentCategory are different keys, even though their wording is
            /// similar.
            /// </summary>
            public static class CommentsReport
            {
                public const string Category = "Language.Tooltip.CommentsReport.Category";
            }

            public static class CommunityPost
            {
                public const string Audience = "Language.Tooltip.CommunityPost.Audience";
            }

            /// <summary>
            /// There is one As key for each company role named in a member. Adding a role means
            /// adding a constant here whose string ends in the same name.
            /// </summary>
            public static class Company
            {
                public const string AsAgency = "Language.Tooltip.Company.AsAgency";
                public const string AsCompetitor = "Language.Tooltip.Company.AsCompetitor";
                public const string AsCustomer = "Language.Tooltip.Company.AsCustomer";
                public const string AsSupplier = "Language.Tooltip.Company.AsSupplier";
                public const string AsUmbrella = "Language.Tooltip.Company.AsUmbrella";
            }

            /// <summary>
            /// The nested Compliance class and the flat Compliance_Manager member coexist because
            /// their identifiers differ. Their keys differ by a dot versus an underscore after
            /// Compliance.
            /// </summary>
            public static class Compliance
            {
                public const string ContinuousReferenceExplanation = "Language.Tooltip.Compliance.ContinuousReferenceExplanation";
                /// <summary>
                /// The DateRangeDaysRemaining keys are numbered 1 through 4, and this class has no
                /// unnumbered form. That differs from Applicant.Most_Recent_Employment_Information,
                /// which has both.
                /// </summary>
                public const string DateRangeDaysRemaining1 = "Language.Tooltip.Compliance.DateRangeDaysRemaining1";
                public const string DateRangeDaysRemaining2 = "Language.Tooltip.Compliance.DateRangeDaysRemaining2";
                public const string DateRangeDaysRemaining3 = "Language.Tooltip.Compliance.DateRangeDaysRemaining3";
                public const string DateRangeDaysRemaining4 = "Language.Tooltip.Compliance.DateRangeDaysRemaining4";
                public const string FixedFeePlacementFilter = "Language.Tooltip.Compliance.FixedFeePlacementFilter";
                public const string IntervalPlacementFilter = "Language.Tooltip.Compliance.IntervalPlacementFilter";
                /// <summary>
                /// The Item keys cover Compliant, Missing, NonCompliant, PartiallyCompliant and
                /// RequiresVerification. The Value keys below cover Compliant, Expired,
                /// NotCompliant and RequiresVerification. NonCompliant and NotCompliant are spelled
                /// differently in the two sets, and each key keeps its own spelling.
                /// </summary>
                public const string ItemIsCompliant = "Language.Tooltip.Compliance.ItemIsCompliant";
                public const string ItemIsMissing = "Language.Tooltip.Compliance.ItemIsMissing";
                public const string ItemIsNonCompliant = "Language.Tooltip.Compliance.ItemIsNonCompliant";
                public const string ItemIsPartiallyCompliant = "Language.Tooltip.Compliance.ItemIsPartiallyCompliant";
                public const string ItemRequiresVerification = "Language.Tooltip.Compliance.ItemRequiresVerification";
                public const string TriggerLevelOption = "Language.Tooltip.Compliance.TriggerLevelOption";
                public const string ValueCompliant = "Language.Tooltip.Compliance.ValueCompliant";
                public const string ValueExpired = "Language.Tooltip.Compliance.ValueExpired";
                public const string ValueNotCompliant = "Language.Tooltip.Compliance.ValueNotCompliant";
                public const string ValueRequiresVerification = "Language.Tooltip.Compliance.ValueRequiresVerification";
            }

            /// <summary>
            /// ComplianceItem is its own segment, so its keys begin Language.Tooltip.ComplianceItem
            /// and stay apart from those of the Compliance class above.
            /// </summary>
            public static class ComplianceItem
            {
                public const string SettingAsInformational = "Language.Tooltip.ComplianceItem.SettingAsInformational";
                public const string SettingAsPreventative = "Language.Tooltip.ComplianceItem.SettingAsPreventative";
            }

            public static class Contact
            {
                public const string ListFilterHeader = "Language.Tooltip.Contact.ListFilterHeader";
                public const string SetAsTopLevel = "Language.Tooltip.Contact.SetAsTopLevel";
            }

            /// <summary>
            /// There are four keys here, one for each option: None, ClientOnly, WorkerOnly and
            /// ClientAndWorker. None is a literal member name and key segment, not a null or empty
            /// value.
            /// </summary>
            public static class ContractPeriodOption
            {
                public const string ClientAndWorker = "Language.Tooltip.ContractPeriodOption.ClientAndWorker";
                public const string ClientOnly = "Language.Tooltip.ContractPeriodOption.ClientOnly";
                public const string None = "Language.Tooltip.ContractPeriodOption.None";
                public const string WorkerOnly = "Language.Tooltip.ContractPeriodOption.WorkerOnly";
            }

            public static class DataAccessGroup
            {
                public const string DefaultPermission = "Language.Tooltip.DataAccessGroup.DefaultPermission";
            }

            /// <summary>
            /// The NonFixed_ names contain further underscores, as in
            /// NonFixed_UsingTimesheet_Placement, but each is still one segment in the key, because
            /// only dots separate segments.
            /// </summary>
            public static class EstimatedValue
            {
                public const string Fixed_Fee = "Language.Tooltip.EstimatedValue.Fixed_Fee";
                public const string NonFixed_NoTimesheet = "Language.Tooltip.EstimatedValue.NonFixed_NoTimesheet";
                public const string NonFixed_UsingTimesheet_Job = "Language.Tooltip.EstimatedValue.NonFixed_UsingTimesheet_Job";
                public const string NonFixed_UsingTimesheet_Placement = "Language.Tooltip.EstimatedValue.NonFixed_UsingTimesheet_Placement";
                public const string Percentage = "Language.Tooltip.EstimatedValue.Percentage";
            }

            public static class Feedback
            {
                public const string Hint = "Language.Tooltip.Feedback.Hint";
            }

            public static class Income
            {
                public const string PlacementGroup = "Language.Tooltip.Income.PlacementGroup";
                public const string PlacementSearch = "Language.Tooltip.Income.PlacementSearch";
            }

            public static class Job
            {
                public const string DeadlineFilter = "Language.Tooltip.Job.DeadlineFilter";
            }

            /// <summary>
            /// This class is LiveJob, in the singular, while the flat Tooltip member is LiveJobs.
            /// Language.Tooltip.LiveJobs and the keys starting Language.Tooltip.LiveJob. are
            /// therefore separate.
            /// </summary>
            public static class LiveJob
            {
                public const string AllDescription = "Language.Tooltip.LiveJob.AllDescription";
                public const string CustomDescription = "Language.Tooltip.LiveJob.CustomDescription";
                public const string MineDescription = "Language.Tooltip.LiveJob.MineDescription";
                public const string MyTeamsDescription = "Language.Tooltip.LiveJob.MyTeamsDescription";
                public const string ObtainedDescription = "Language.Tooltip.LiveJob.ObtainedDescription";
            }

            /// <summary>
            /// LivePlacements repeats the All, Custom, Mine and MyTeams descriptions from LiveJob,
            /// replaces Obtained with Filled, and adds FilledByHeader and WorkTypeFilter. The
            /// shared names still give distinct keys because the class segment differs.
            /// </summary>
            public static class LivePlacements
            {
                public const string AllDescription = "Language.Tooltip.LivePlacements.AllDescription";
                public const string CustomDescription = "Language.Tooltip.LivePlacements.CustomDescription";
                public const string FilledByHeader = "Language.Tooltip.LivePlacements.FilledByHeader";
                public const string FilledDescription = "Language.Tooltip.LivePlacements.FilledDescription";
                public const string MineDescription = "Language.Tooltip.LivePlacements.MineDescription";
                public const string MyTeamsDescription = "Language.Tooltip.LivePlacements.MyTeamsDescription";
                public const string WorkTypeFilter = "Language.Tooltip.LivePlacements.WorkTypeFilter";
            }

            /// <summary>
            /// MandatoryFields here and Mandatory_Fields next differ only by an underscore. Each
            /// holds a different single member, so referring to a member through the wrong class
            /// fails to compile.
            /// </summary>
            public static class MandatoryFields
            {
                public const string InheritedFromLinkedCompany = "Language.Tooltip.MandatoryFields.InheritedFromLinkedCompany";
            }

            public static class Mandatory_Fields
            {
                public const string CompanyAddress = "Language.Tooltip.Mandatory_Fields.CompanyAddress";
            }

            public static class Marketing
            {
                public const string BulkUpdateContactFromCompany = "Language.Tooltip.Marketing.BulkUpdateContactFromCompany";
            }

            public static class MediaReport
            {
                public const string ResultGrouping = "Language.Tooltip.MediaReport.ResultGrouping";
            }

            /// <summary>
            /// Reset_Chart has an underscore while ZoomIn and ZoomOut do not. Each key copies its
            /// member name as written.
            /// </summary>
            public static class OrgChart
            {
                public const string Configure = "Language.Tooltip.OrgChart.Configure";
                public const string NoDepartmentContacts = "Language.Tooltip.OrgChart.NoDepartmentContacts";
                public const string Reset_Chart = "Language.Tooltip.OrgChart.Reset_Chart";
                public const string ShowSideBar = "Language.Tooltip.OrgChart.ShowSideBar";
                public const string ZoomIn = "Language.Tooltip.OrgChart.ZoomIn";
                public const string ZoomOut = "Language.Tooltip.OrgChart.ZoomOut";
            }

            /// <summary>
            /// Placement.DidNotStart gives Language.Tooltip.Placement.DidNotStart, with a dot, so
            /// it stays apart from flat keys such as Language.Tooltip.Placement_Modified.
            /// </summary>
            public static class Placement
            {
                public const string DidNotStart = "Language.Tooltip.Placement.DidNotStart";
            }

            /// <summary>
            /// This class holds only Description. Its keys share the text
            /// Language.Tooltip.ReportingPermission with the IMU and Dramevio classes below, but
            /// the next character differs, a dot here and a letter there, so no key overlaps.
            /// </summary>
            public static class ReportingPermission
            {
                public const string Description = "Language.Tooltip.ReportingPermission.Description";
            }

            /// <summary>
            /// This class and ReportingPermissionDramevio share the Analyst, Personal, Team and
            /// TeamGranular member names, but their keys differ by class segment. Only this class
            /// has Intro.
            /// </summary>
            public static class ReportingPermissionIMU
            {
                public const string Analyst = "Language.Tooltip.ReportingPermissionIMU.Analyst";
                public const string Intro = "Language.Tooltip.ReportingPermissionIMU.Intro";
                public const string Personal = "Language.Tooltip.ReportingPermissionIMU.Personal";
                public const string Team = "Language.Tooltip.ReportingPermissionIMU.Team";
                public const string TeamGranular = "Language.Tooltip.ReportingPermissionIMU.TeamGranular";
            }

            /// <summary>
            /// Dramevio is capitalised in this class segment, unlike the lowercase dramevio in some
            /// flat Tooltip keys above, so matching these keys depends on case.
            /// </summary>
            public static class ReportingPermissionDramevio
            {
                public const string Analyst = "Language.Tooltip.ReportingPermissionDramevio.Analyst";
                public const string Personal = "Language.Tooltip.ReportingPermissionDramevio.Personal";
                public const string Team = "Language.Tooltip.ReportingPermissionDramevio.Team";
                public const string TeamGranular = "Language.Tooltip.ReportingPermissionDramevio.TeamGranular";
            }

            /// <summary>
            /// The five RetainedFee keys follow the same four-segment pattern as the other classes
            /// nested in Tooltip, as in Language.Tooltip.RetainedFee.IsConfirmed.
            /// </summary>
            public static class RetainedFee
            {
                public const string ChargeScheduleExplanation = "Language.Tooltip.RetainedFee.ChargeScheduleExplanation";
                public const string FeesExceedTotalCharge = "Language.Tooltip.RetainedFee.FeesExceedTotalCharge";
                public const string IsConfirmed = "Language.Tooltip.RetainedFee.IsConfirmed";
                public const string RetainedChargeValue = "Language.Tooltip.RetainedFee.RetainedChargeValue";
                public const string WorkTypeExplained = "Language.Tooltip.RetainedFee.WorkTypeExplained";
            }

        }
    }
}
