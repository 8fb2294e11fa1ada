/*
 * Holds tooltip lookup keys as string constants, grouped into static classes nested under
 * DramevioLang.Tooltip by screen or feature. Each key is "Language.Tooltip." followed by the
 * nested class path and the member name, so the first segment is "Language", not the outer class
 * name DramevioLang. Nothing here turns a key into text; callers take a constant and hand it to
 * whatever lookup they use. Because the members are const, their values are copied into calling
 * assemblies at compile time, so changing a string needs those callers rebuilt.
 */
namespace Ixledor.Dramevio.Lib.Language
{
    public static partial class DramevioLang
    {
        #region Tooltip

        public static partial class Tooltip
        {
            #region SMS

            /// <summary>
            /// Keys for tooltip text on the SMS settings; each value is a dotted lookup key, not
            /// display text.
            /// </summary>
            public static class SMS
            {
                /// <summary>
                /// The key string is matched as it stands, so renaming the constant is harmless but
                /// changing the string breaks the lookup.
                /// </summary>
                public const string AgentInactive = "Language.Tooltip.SMS.AgentInactive";
                /// <summary>
                /// Members here and in the other key classes are in order by name, with numbered
                /// lines in number order; the order has no effect on the values and is only a
                /// convention to keep.
                /// </summary>
                public const string ConversationOrdering = "Language.Tooltip.SMS.ConversationOrdering";
                /// <summary>
                /// The key segment is the upper-case "SMS" of the class name, unlike the "Sms"
                /// spelling of the message queue and settings enums, so a key built by hand must
                /// use "SMS".
                /// </summary>
                public const string NoMatchingReplyRecord = "Language.Tooltip.SMS.NoMatchingReplyRecord";
                public const string ReplyNumber = "Language.Tooltip.SMS.ReplyNumber";
                public const string RetentionPeriod = "Language.Tooltip.SMS.RetentionPeriod";
                public const string UserAssociationPeriod = "Language.Tooltip.SMS.UserAssociationPeriod";
            }

            #endregion

            #region Search

            /// <summary>
            /// Keys for tooltips on the search screens, built as "Language.Tooltip.Search." plus
            /// the member name.
            /// </summary>
            public static class Search
            {
                public const string ActiveSearches = "Language.Tooltip.Search.ActiveSearches";
                public const string Availability = "Language.Tooltip.Search.Availability";
                /// <summary>
                /// The three Combine_ keys differ only in their suffix; the underscore belongs to
                /// the key string, so a caller joining stem and suffix must keep it.
                /// </summary>
                public const string Combine_Both = "Language.Tooltip.Search.Combine_Both";
                public const string Combine_Either = "Language.Tooltip.Search.Combine_Either";
                public const string Combine_Exclude = "Language.Tooltip.Search.Combine_Exclude";
                /// <summary>
                /// The numbered CvText lines run 1 to 26 with no gaps, so a caller can build each
                /// key from its line number.
                /// </summary>
                public const string CvText_Line_1 = "Language.Tooltip.Search.CvText_Line_1";
                public const string CvText_Line_2 = "Language.Tooltip.Search.CvText_Line_2";
                public const string CvText_Line_3 = "Language.Tooltip.Search.CvText_Line_3";
                public const string CvText_Line_4 = "Language.Tooltip.Search.CvText_Line_4";
                public const string CvText_Line_5 = "Language.Tooltip.Search.CvText_Line_5";
                public const string CvText_Line_6 = "Language.Tooltip.Search.CvText_Line_6";
                public const string CvText_Line_7 = "Language.Tooltip.Search.CvText_Line_7";
                public const string CvText_Line_8 = "Language.Tooltip.Search.CvText_Line_8";
                public const string CvText_Line_9 = "Language.Tooltip.Search.CvText_Line_9";
                public const string CvText_Line_10 = "Language.Tooltip.Search.CvText_Line_10";
                public const string CvText_Line_11 = "Language.Tooltip.Search.CvText_Line_11";
                public const string CvText_Line_12 = "Language.Tooltip.Search.CvText_Line_12";
                public const string CvText_Line_13 = "Language.Tooltip.Search.CvText_Line_13";
                public const string CvText_Line_14 = "Language.Tooltip.Search.CvText_Line_14";
                public const string CvText_Line_15 = "Language.Tooltip.Search.CvText_Line_15";
                public const string CvText_Line_16 = "Language.Tooltip.Search.CvText_Line_16";
                public const string CvText_Line_17 = "Language.Tooltip.Search.CvText_Line_17";
                public const string CvText_Line_18 = "Language.Tooltip.Search.CvText_Line_18";
                public const string CvText_Line_19 = "Language.Tooltip.Search.CvText_Line_19";
                public const string CvText_Line_20 = "Language.Tooltip.Search.CvText_Line_20";
                public const string CvText_Line_21 = "Language.Tooltip.Search.CvText_Line_21";
                public const string CvText_Line_22 = "Language.Tooltip.Search.CvText_Line_22";
                public const string CvText_Line_23 = "Language.Tooltip.Search.CvText_Line_23";
                public const string CvText_Line_24 = "Language.Tooltip.Search.CvText_Line_24";
                public const string CvText_Line_25 = "Language.Tooltip.Search.CvText_Line_25";
                public const string CvText_Line_26 = "Language.Tooltip.Search.CvText_Line_26";
                /// <summary>
                /// "Employment" is a key by itself and also the stem of the next two, so a prefix
                /// match on "Language.Tooltip.Search.Employment" picks up all three.
                /// </summary>
                public const string Employment = "Language.Tooltip.Search.Employment";
                public const string Employment_Information = "Language.Tooltip.Search.Employment_Information";
                public const string Employment_Preferences = "Language.Tooltip.Search.Employment_Preferences";
                public const string Locations = "Language.Tooltip.Search.Locations";
                /// <summary>
                /// The marketing preference tooltip is split into three numbered lines, 1 to 3.
                /// </summary>
                public const string MarketingPreferences_Line_1 = "Language.Tooltip.Search.MarketingPreferences_Line_1";
                public const string MarketingPreferences_Line_2 = "Language.Tooltip.Search.MarketingPreferences_Line_2";
                public const string MarketingPreferences_Line_3 = "Language.Tooltip.Search.MarketingPreferences_Line_3";
                public const string MultiPostCodeOption = "Language.Tooltip.Search.MultiPostCodeOption";
                /// <summary>
                /// NewFlag is likewise a prefix of NewFlagRadar, so compare whole keys when telling
                /// them apart.
                /// </summary>
                public const string NewFlag = "Language.Tooltip.Search.NewFlag";
                public const string NewFlagRadar = "Language.Tooltip.Search.NewFlagRadar";
                public const string Overwrite_Template = "Language.Tooltip.Search.Overwrite_Template";
                /// <summary>
                /// The Placement_Types_ keys cover three states, Exclude, Include and Unchecked,
                /// one key per state.
                /// </summary>
                public const string Placement_Types_Exclude = "Language.Tooltip.Search.Placement_Types_Exclude";
                public const string Placement_Types_Include = "Language.Tooltip.Search.Placement_Types_Include";
                public const string Placement_Types_Unchecked = "Language.Tooltip.Search.Placement_Types_Unchecked";
                /// <summary>
                /// The restriction lines start at 2; no line 1 key is defined here.
                /// </summary>
                public const string Restriction_Line_2 = "Language.Tooltip.Search.Restriction_Line_2";
                /// <summary>
                /// A loop over the restriction lines must run from 2 to 3; starting at 1 yields
                /// "Language.Tooltip.Search.Restriction_Line_1", which has no constant.
                /// </summary>
                public const string Restriction_Line_3 = "Language.Tooltip.Search.Restriction_Line_3";
                public const string SavedSearch = "Language.Tooltip.Search.SavedSearch";
                public const string Summary = "Language.Tooltip.Search.Summary";
                public const string Telephone = "Language.Tooltip.Search.Telephone";
            }

            #endregion

            #region Sending Email

            /// <summary>
            /// Keys for tooltips on the email sending screens, nested one level deeper under Send.
            /// </summary>
            public static class SendingEmail
            {
                #region Send

                /// <summary>
                /// SendingEmail has no constants of its own; its only member is Send, which adds
                /// the "Send." segment to both keys under it.
                /// </summary>
                public static class Send
                {
                    /// <summary>
                    /// The nesting shows in the key: "Language.Tooltip.SendingEmail.Send.Divided".
                    /// </summary>
                    public const string Divided = "Language.Tooltip.SendingEmail.Send.Divided";
                    /// <summary>
                    /// Merge and Divided sit side by side under Send and differ only in the final
                    /// segment.
                    /// </summary>
                    public const string Merge = "Language.Tooltip.SendingEmail.Send.Merge";
                }

                #endregion
            }

            #endregion

            #region Source File

            /// <summary>
            /// Keys for tooltips on the source file screen.
            /// </summary>
            public static class SourceFile
            {
                #region Properties

                /// <summary>
                /// The "Properties" region groups only this key and, like every region, leaves the
                /// key string unchanged.
                /// </summary>
                public const string RememberSelection = "Language.Tooltip.SourceFile.RememberSelection";

                #endregion
            }

            #endregion

            #region Special Words

            /// <summary>
            /// Keys for tooltips on the special words screen; each key names a word state.
            /// </summary>
            public static class SpecialWords
            {
                /// <summary>
                /// A key here can be built by appending Complete, Deleted or Pending to
                /// "Language.Tooltip.SpecialWords."; any other word gives a key with no constant.
                /// </summary>
                public const string Complete = "Language.Tooltip.SpecialWords.Complete";
                public const string Deleted = "Language.Tooltip.SpecialWords.Deleted";
                public const string Pending = "Language.Tooltip.SpecialWords.Pending";
            }

            #endregion

            #region Split Fees

            /// <summary>
            /// Key for the tooltip on the split fees screen.
            /// </summary>
            public static class SplitFees
            {
                /// <summary>
                /// With a single member, FilledByUser is the only tooltip key under
                /// "Language.Tooltip.SplitFees.".
                /// </summary>
                public const string FilledByUser = "Language.Tooltip.SplitFees.FilledByUser";
            }

            #endregion

            #region Submission

            /// <summary>
            /// Keys for tooltips on CV submission screens, with marketed submissions nested below.
            /// </summary>
            public static class Submission
            {
                /// <summary>
                /// These five keys sit directly under Submission; the marketed keys add a
                /// "Marketed." segment, so "Language.Tooltip.Submission.SendToJob" is not a key but
                /// "Language.Tooltip.Submission.Marketed.SendToJob" is.
                /// </summary>
                public const string EmailFromJobWhenClosed = "Language.Tooltip.Submission.EmailFromJobWhenClosed";
                public const string MultiSubmitButton = "Language.Tooltip.Submission.MultiSubmitButton";
                public const string ResetModifiedFile = "Language.Tooltip.Submission.ResetModifiedFile";
                /// <summary>
                /// The two SubmissionReportFor keys differ only by their Date or User ending.
                /// </summary>
                public const string SubmissionReportForDate = "Language.Tooltip.Submission.SubmissionReportForDate";
                public const string SubmissionReportForUser = "Language.Tooltip.Submission.SubmissionReportForUser";

                #region Marketed

                /// <summary>
                /// Keys for tooltips on marketed submissions, prefixed
                /// "Language.Tooltip.Submission.Marketed.".
                /// </summary>
                public static class Marketed
                {
                    /// <summary>
                    /// Marketed is nested inside Submission, so callers reach these as
                    /// DramevioLang.Tooltip.Submission.Marketed.AlreadySubmitted and so on.
                    /// </summary>
                    public const string AlreadySubmitted = "Language.Tooltip.Submission.Marketed.AlreadySubmitted";
                    public const string NewJobFrom = "Language.Tooltip.Submission.Marketed.NewJobFrom";
                    public const string SendToJob = "Language.Tooltip.Submission.Marketed.SendToJob";
                }

                #endregion
            }

            #endregion

            #region Timesheets

            /// <summary>
            /// Keys for tooltips on the timesheet settings.
            /// </summary>
            public static class Timesheets
            {
                /// <summary>
                /// EnableOnJob is a prefix of EnableOnJobMainRecord, so match whole keys, not
                /// leading text, to tell them apart.
                /// </summary>
                public const string EnableOnJob = "Language.Tooltip.Timesheets.EnableOnJob";
                public const string EnableOnJobMainRecord = "Language.Tooltip.Timesheets.EnableOnJobMainRecord";
                public const string SameDayTimeOverlap = "Language.Tooltip.Timesheets.SameDayTimeOverlap";
                public const string SelectDefaultEntryType = "Language.Tooltip.Timesheets.SelectDefaultEntryType";
            }

            #endregion
        }

        #endregion
    }
}
