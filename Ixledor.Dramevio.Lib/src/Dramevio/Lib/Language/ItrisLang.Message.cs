using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;

namespace Ixledor.Dramevio.Lib.Language
{
    public static partial class DramevioLang
    {
        public static partial class Message
        {
            /// <summary>
            /// Every key in this class follows the pattern "Language.Message.Document.&lt;member
            /// name&gt;". Because these are const fields, C# copies the string into each calling
            /// assembly when it compiles. Changing a value here therefore means rebuilding every
            /// assembly that uses it, and giving the translation store an entry under the new
            /// string.
            /// </summary>
            public static class Document
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                public const string DocumentHasBeenDeleted = "Language.Message.Document.DocumentHasBeenDeleted";
                /// <summary>
                /// The key string is matched as a whole. Keep the member name and the last segment
                /// of the string the same, so a key found in the translation store can be traced
                /// back to the member that uses it.
                /// </summary>
                public const string IsAlreadyCheckedOut = "Language.Message.Document.IsAlreadyCheckedOut";
                /// <summary>
                /// This key is separate from DocumentHasBeenDeleted even though the wording is
                /// close. Each one needs its own translated entry.
                /// </summary>
                public const string IsAlreadyDeleted = "Language.Message.Document.IsAlreadyDeleted";
            }

            /// <summary>
            /// Keys for email composition, under the prefix "Language.Message.Email.".
            /// </summary>
            public static class Email
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                public const string ConfirmEmptySubject = "Language.Message.Email.ConfirmEmptySubject";
            }

            /// <summary>
            /// Keys for feedback messages, under the prefix "Language.Message.Feedback.". The
            /// success and failure notices for sending feedback are in Notification, not here.
            /// </summary>
            public static class Feedback
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                public const string Thankyou = "Language.Message.Feedback.Thankyou";
            }

            /// <summary>
            /// Keys for interview notification messages, under the prefix
            /// "Language.Message.Interview.".
            /// </summary>
            public static class Interview
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                public const string AllInterviewersInvalidEmail = "Language.Message.Interview.AllInterviewersInvalidEmail";

                /// <summary>
                /// Applicant email address of invalid
                /// </summary>
                public const string ApplicantInvalidEmail = "Language.Message.Interview.ApplicantInvalidEmail";

                /// <summary>
                /// Applicant email address not found
                /// </summary>
                public const string ApplicantNoEmail = "Language.Message.Interview.ApplicantNoEmail";

                /// <summary>
                /// Some interviewers were not notified because their email address is invalid
                /// </summary>
                public const string OneOrMoreInterviewersInvalidEmail = "Language.Message.Interview.OneOrMoreInterviewersInvalidEmail";
            }

            /// <summary>
            /// Keys for job messages, under the prefix "Language.Message.Job.". Several of these
            /// texts end with a question, so callers show them as confirmations.
            /// </summary>
            public static class Job
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                /// <summary>
                /// Closing multiple jobs will require them to be assigned to you free of charge.\r\n\r\nWould you like to continue?
                /// </summary>
                public const string CloseJobs = "Language.Message.Job.CloseJobs";

                /// <summary>
                /// Any linked placements or invoices won’t be removed or altered.
                /// </summary>
                public const string JobTypeUpdateToContingency = "Language.Message.Job.JobTypeUpdateToContingency";

                /// <summary>
                /// This job has invoiced fees so your change cannot be made. You can manually delete them in the Job Info > Financial tab if needed and then set here.
                /// </summary>
                public const string JobTypeUpdateToContingencyWithInvoicedFees = "Language.Message.Job.JobTypeUpdateToContingencyWithInvoicedFees";

                /// <summary>
                /// Any linked placements won't be removed or altered and you will be able to add a single placement.
                /// </summary>
                public const string JobTypeUpdateToRetainedMultiplePlace = "Language.Message.Job.JobTypeUpdateToRetainedMultiplePlace";

                /// <summary>
                /// The maximum rate should be greater than or equal to the minimum rate.
                /// </summary>
                public const string UpperRateLessThanLowerRate = "Language.Message.Job.UpperRateLessThanLowerRate";
            }

            /// <summary>
            /// Keys for keyword messages, under the prefix "Language.Message.Keyword.". The "_Fmt"
            /// suffix marks a text with a {0} placeholder, so the caller must supply one formatting
            /// argument.
            /// </summary>
            public static class Keyword
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                /// <summary>
                /// This keyword is no longer available for general selection. If you select it here, the value will remain assigned. Please open {0} and clear this value in order to replace it with a current one.
                /// </summary>
                public const string ConfirmAvailableForApplicants_Fmt = "Language.Message.Keyword.ConfirmAvailableForApplicants_Fmt";
            }

            /// <summary>
            /// Keys for launcher messages, under the prefix "Language.Message.Launcher.".
            /// </summary>
            public static class Launcher
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                /// <summary>
                /// Sorry, we couldn't find the version of imuSource to launch. Please try installing again.
                /// </summary>
                public const string MustLaunchImu = "Language.Message.Launcher.MustLaunchImu";

                /// <summary>
                /// This key sits alongside MustLaunchImu but resolves to a separate entry. Each one
                /// needs its own translation.
                /// </summary>
                public const string MustLaunchDramevio = "Language.Message.Launcher.MustLaunchDramevio";
            }

            /// <summary>
            /// Keys for licensing messages, under the prefix "Language.Message.Licensing.". The
            /// three "_Fmt" keys each take one argument, the number of days. For example, an
            /// argument of 14 fills {0} to give "14 days before expiry".
            /// </summary>
            public static class Licensing
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                /// <summary>
                /// License Data Refreshed
                /// </summary>
                public const string DataRefreshed = "Language.Message.Licensing.DataRefreshed";

                /// <summary>
                /// License Data Refresh Failed
                /// </summary>
                public const string DataRefreshFailed = "Language.Message.Licensing.DataRefreshFailed";

                /// <summary>
                /// Your hosting environment has been updated for this device.
                /// </summary>
                public const string HostingEnvironmentUpdated = "Language.Message.Licensing.HostingEnvironmentUpdated";

                /// <summary>
                /// Unable to update your hosting environment for this device.
                /// </summary>
                public const string HostingEnvironmentUpdateFailed = "Language.Message.Licensing.HostingEnvironmentUpdateFailed";

                /// <summary>
                /// {0} days before expiry;{0} will be number of days; 
                /// </summary>
                public const string LicenseValidationCutOffAdmin_Fmt = "Language.Message.Licensing.LicenseValidationCutOffAdmin_Fmt";

                /// <summary>
                /// {0} days before expiry;{0} will be number of days; 
                /// </summary>
                public const string LicenseValidationCutOffUser_Fmt = "Language.Message.Licensing.LicenseValidationCutOffUser_Fmt";

                /// <summary>
                /// {0} days before expiry;{0} will be number of days; 
                /// </summary>
                public const string LicenseValidationWarning_Fmt = "Language.Message.Licensing.LicenseValidationWarning_Fmt";
            }

            /// <summary>
            /// Keys for location messages, under the prefix "Language.Message.Location.".
            /// CannotBeAssigned and WillBeRemoved hold sentence fragments, so the caller joins them
            /// to other text.
            /// </summary>
            public static class Location
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                /// <summary>
                /// cannot be assigned to selected record within the database
                /// </summary>
                public const string CannotBeAssigned = "Language.Message.Location.CannotBeAssigned";

                /// <summary>
                /// Do you want to delete?
                /// </summary>
                public const string Confirm_Delete = "Language.Message.Location.Confirm_Delete";

                /// <summary>
                /// will be removed
                /// </summary>
                public const string WillBeRemoved = "Language.Message.Location.WillBeRemoved";
            }

            /// <summary>
            /// Keys for messages shown when a main record is updated from a CV, under the prefix
            /// "Language.Message.MainRecordUpdate.".
            /// </summary>
            public static class MainRecordUpdate
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                public const string AddNewCv = "Language.Message.MainRecordUpdate.AddNewCv";

                /// <summary>
                /// This key has no summary. Its text is found only in the translation store, under
                /// "Language.Message.MainRecordUpdate.AddNewRecordSource".
                /// </summary>
                public const string AddNewRecordSource = "Language.Message.MainRecordUpdate.AddNewRecordSource";

                /// <summary>
                /// Current email address is not flagged as default;Shown when the current person has no default telephone (Applicants, Contacts);
                /// </summary>
                public const string ExistingEmailAddressNotDefault = "Language.Message.MainRecordUpdate.ExistingEmailAddressNotDefault";

                /// <summary>
                /// Current mobile number is not flagged as default;Shown when the current person has no default Mobile;
                /// </summary>
                public const string ExistingMobileNotDefault = "Language.Message.MainRecordUpdate.ExistingMobileNotDefault";

                /// <summary>
                /// Current telephone number is not flagged as default;Shown when the current person has no default telephone (Applicants, Contacts);
                /// </summary>
                public const string ExistingTelephoneNotDefault = "Language.Message.MainRecordUpdate.ExistingTelephoneNotDefault";

                /// <summary>
                /// Current web address is not flagged as default;Shown when the current person has no default telephone (Applicants, Contacts);
                /// </summary>
                public const string ExistingWebAddressNotDefault = "Language.Message.MainRecordUpdate.ExistingWebAddressNotDefault";

                /// <summary>
                /// Your record will be updated with details from your CV and the job you applied for will be added, which means you'll move onto the next stage of the recruitment process.;Shown when a person submits a new CV for a submission at Chase Progress;
                /// </summary>
                public const string JobsAppliedFor = "Language.Message.MainRecordUpdate.JobsAppliedFor";

                /// <summary>
                /// Your email address has changed. We've flagged it so others know to email you at your new address.\r\n\r\nWe've flagged this change so others using the database know to email you at your new address.;Shown when the current email address does not match that found in the CV, and is not the default record anymore. (Applicants, Contacts);
                /// </summary>
                public const string NoMatchingEmailAddressFound = "Language.Message.MainRecordUpdate.NoMatchingEmailAddressFound";

                /// <summary>
                /// This key belongs to the mobile counterpart of the NoMatching group. It is
                /// separate from NoMatchingTelephoneFound, so each one needs its own entry.
                /// </summary>
                public const string NoMatchingMobileFound = "Language.Message.MainRecordUpdate.NoMatchingMobileFound";

                /// <summary>
                /// Existing telephone number has changed. The current number is flagged as inactive to reflect that change.;Shown when an applicant submits a new CV and it contains a telephone field that corresponds to one that is not yet recorded as one of the person's telephone records (Applicants, Contacts);
                /// </summary>
                public const string NoMatchingTelephoneFound = "Language.Message.MainRecordUpdate.NoMatchingTelephoneFound";

                /// <summary>
                /// This key belongs to the web address counterpart of the NoMatching group. Its
                /// text is found only in the translation store.
                /// </summary>
                public const string NoMatchingWebAddressFound = "Language.Message.MainRecordUpdate.NoMatchingWebAddressFound";
            }

            /// <summary>
            /// Keys for marketing consent messages, under the prefix "Language.Message.Marketing.".
            /// OptedInUntil and OptedOutUntil each take one argument, the date, in {0}.
            /// </summary>
            public static class Marketing
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                /// <summary>
                /// This won't affect any records that have a different company default marketing preference.
                /// </summary>
                public const string BulkUpdateContactFromCompany = "Language.Message.Marketing.BulkUpdateContactFromCompany";

                /// <summary>
                /// This will apply the relevant marketing preference to all contacts at this company that have the same preference as the company, and that have the company as their default record.
                /// </summary>
                public const string CompanyMarketingInfo = "Language.Message.Marketing.CompanyMarketingInfo";

                /// <summary>
                /// Opted in indefinitely;Contact has consented to be marketed to by Phone, Text and/or Email; 
                /// </summary>
                public const string OptedInIndefinitely = "Language.Message.Marketing.OptedInIndefinitely";

                /// <summary>
                /// Opted-in: {0};Opted-in Until Date; 
                /// </summary>
                public const string OptedInUntil = "Language.Message.Marketing.OptedInUntil";

                /// <summary>
                /// Opted out indefinitely;Contact has declined or been opted out for marketing communications; 
                /// </summary>
                public const string OptedOutIndefinitely = "Language.Message.Marketing.OptedOutIndefinitely";

                /// <summary>
                /// Opted-out: {0};Opted out until Date; 
                /// </summary>
                public const string OptedOutUntil = "Language.Message.Marketing.OptedOutUntil";

                /// <summary>
                /// Contact had been opted-in, but date has passed. Edit to renew or clear to control manually.;Marketing preference date of record has passed; 
                /// </summary>
                public const string OptInExpired = "Language.Message.Marketing.OptInExpired";

                /// <summary>
                /// Contact had been opted out, but date has passed. Edit to renew or clear to control manually.;Marketing preference date of record has passed; 
                /// </summary>
                public const string OptOutExpired = "Language.Message.Marketing.OptOutExpired";
            }

            /// <summary>
            /// Keys for short notification titles, under the prefix
            /// "Language.Message.Notification.".
            /// </summary>
            public static class Notification
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                /// <summary>
                /// Appointment Created for You
                /// </summary>
                public const string AppointmentCreatedForYou = "Language.Message.Notification.AppointmentCreatedForYou";

                /// <summary>
                /// Appointment Saved
                /// </summary>
                public const string AppointmentSaved = "Language.Message.Notification.AppointmentSaved";

                /// <summary>
                /// Attached
                /// </summary>
                public const string Attached = "Language.Message.Notification.Attached";

                /// <summary>
                /// This is the failure counterpart of FeedbackSent. It is a separate key, so both
                /// need entries.
                /// </summary>
                public const string FeedbackSendFailed = "Language.Message.Notification.FeedbackSendFailed";

                /// <summary>
                /// Feedback has been sent successfully
                /// </summary>
                public const string FeedbackSent = "Language.Message.Notification.FeedbackSent";

                /// <summary>
                /// Failed to Assign Groups
                /// </summary>
                public const string GroupsAssignedFailed = "Language.Message.Notification.GroupsAssignedFailed";

                /// <summary>
                /// Job Auto-closed
                /// </summary>
                public const string JobAutoClosed = "Language.Message.Notification.JobAutoClosed";

                /// <summary>
                /// The underscores are part of both the member name and the key string. Removing
                /// them from one and not the other breaks the match.
                /// </summary>
                public const string Posted_to_Community_Feed = "Language.Message.Notification.Posted_to_Community_Feed";

                /// <summary>
                /// Posted to Notice Board
                /// </summary>
                public const string Posted_to_Notice_Board = "Language.Message.Notification.Posted_to_Notice_Board";

                /// <summary>
                /// Preferences Updated
                /// </summary>
                public const string PreferencesUpdated = "Language.Message.Notification.PreferencesUpdated";

                /// <summary>
                /// Quick Comment Added
                /// </summary>
                public const string QuickCommentAdded = "Language.Message.Notification.QuickCommentAdded";

                /// <summary>
                /// Failed To Add Quick Comment
                /// </summary>
                public const string QuickCommentFailed = "Language.Message.Notification.QuickCommentFailed";

                /// <summary>
                /// Record Shared
                /// </summary>
                public const string RecordShared = "Language.Message.Notification.RecordShared";
            }

            /// <summary>
            /// Keys for messages from the OpenAI-backed features, under the prefix
            /// "Language.Message.OpenAI.". None of these keys has a summary in this file.
            /// </summary>
            public static class OpenAI
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------

                public const string GeneralError = "Language.Message.OpenAI.GeneralError";

                /// <summary>
                /// This key is used when no source CV is available to work from. Its text is found
                /// only in the translation store.
                /// </summary>
                public const string NoOriginalCv = "Language.Message.OpenAI.NoOriginalCv";

                /// <summary>
                /// A confirmation key used before existing content is replaced.
                /// </summary>
                public const string OverwriteExisting = "Language.Message.OpenAI.OverwriteExisting";

                /// <summary>
                /// A key for input that exceeds the token limit. It is separate from
                /// UsageLimitExceeded.
                /// </summary>
                public const string TooManyTokens = "Language.Message.OpenAI.TooManyTokens";

                /// <summary>
                /// A key for when the usage allowance has run out. It is separate from
                /// TooManyTokens.
                /// </summary>
                public const string UsageLimitExceeded = "Language.Message.OpenAI.UsageLimitExceeded";
            }

            /// <summary>
            /// Keys for placement messages, under the prefix "Language.Message.Placement.".
            /// BulkClosePartialCheck takes two arguments: {0} is the closed count and {1} is the
            /// untouched count. For example, 3 and 2 give "3 jobs were successfully closed. There
            /// were 2 placements untouched…".
            /// </summary>
            public static class Placement
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                /// <summary>
                /// The latest value returned for fees cannot be allocated as the total value does not match the sum of allocated fee values.\r\n\r\nPlease recalculate and then save.
                /// </summary>
                public const string AboutToClose = "Language.Message.Placement.AboutToClose";

                /// <summary>
                /// Jobs were successfully closed!
                /// </summary>
                public const string BulkCloseCheck = "Language.Message.Placement.BulkCloseCheck";

                /// <summary>
                /// None of the viable placements could be closed. All placements are either pending or invoiced, zero in value, no fees on record and have an unset end date.
                /// </summary>
                public const string BulkCloseNoneViable = "Language.Message.Placement.BulkCloseNoneViable";

                /// <summary>
                /// {0} jobs were successfully closed. There were {1} placements untouched because they are either pending or invoiced, zero in value, no fees on record and have an unset end date.
                /// </summary>
                public const string BulkClosePartialCheck = "Language.Message.Placement.BulkClosePartialCheck";

                /// <summary>
                /// Do you want to delete all rebate stages for this rebate?
                /// </summary>
                public const string DeleteExtensions = "Language.Message.Placement.DeleteExtensions";

                /// <summary>
                /// Do you want to delete the rebate?
                /// </summary>
                public const string DeleteRebate = "Language.Message.Placement.DeleteRebate";

                /// <summary>
                /// This will delete all timecycles, fees and payments, updating placement values. Do you want to set this job as ‘Did Not Start’?
                /// </summary>
                public const string DidNotStartDetail = "Language.Message.Placement.DidNotStartDetail";

                /// <summary>
                /// The end date is in the grace period of the rebate.\r\nIt starts from ;Information message shown when placement end date is in grace period;
                /// </summary>
                public const string EndFallsInRebate = "Language.Message.Placement.EndFallsInRebate";

                /// <summary>
                /// The current end date of this placement is before the end date of its last extension. Removing or changing the last End will cause this extension to be deleted. Do you want to continue?
                /// </summary>
                public const string ExtensionAfterEndDate = "Language.Message.Placement.ExtensionAfterEndDate";

                /// <summary>
                /// Do you want to update sales figures as well?
                /// </summary>
                public const string SetDidNotStart = "Language.Message.Placement.SetDidNotStart";

                /// <summary>
                /// There are no jobs ready to be closed.
                /// </summary>
                public const string UnternimatablePlacements = "Language.Message.Placement.UnternimatablePlacements";

                /// <summary>
                /// In a nested class, the key string includes both class names as path segments,
                /// here "Language.Message.Placement.Extension.". Moving the class means changing
                /// every string in it to match.
                /// </summary>
                public static class Extension
                {
                    //---------------------------------------------------------------
                    // Keys
                    //---------------------------------------------------------------
                    /// <summary>
                    /// Checking if the DramevioPlacement is extending...
                    /// </summary>
                    public const string CheckIfExtending = "Language.Message.Placement.Extension.CheckIfExtending";
                }
            }

            /// <summary>
            /// Keys for adding a new placement, under the prefix "Language.Message.PlacementNew.".
            /// This is a separate prefix from Placement, so keys with the same member name in the
            /// two classes would not collide.
            /// </summary>
            public static class PlacementNew
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------

                /// <summary>
                /// That candidate has already been placed at the selected company as another job.;Error message displayed when a user is trying to add a new placement, if the applicant for that placement, has already been placed at the same comapny as another job;
                /// </summary>
                public const string AlreadyPlacedAtSameJob = "Language.Message.PlacementNew.AlreadyPlacedAtSameJob";

                /// <summary>
                /// To request closure of this job, please select yes to the warning icon(s).
                /// </summary>
                public const string CloseJobRequest = "Language.Message.PlacementNew.CloseJobRequest";

                /// <summary>
                /// This job is marked as having unviewed warnings. Please view the check button to request closure.
                /// </summary>
                public const string HasWarningsNotViewed = "Language.Message.PlacementNew.HasWarningsNotViewed";

                /// <summary>
                /// Please enter a value above zero before continuing.;User has entered zero fee amount for a ontainer job;
                /// </summary>
                public const string PleaseEnterValueAbove = "Language.Message.PlacementNew.PleaseEnterValueAbove";
            }

            /// <summary>
            /// Keys for rebate stage messages, under the prefix "Language.Message.RebateStage.".
            /// The "&lt;date&gt;" and "&lt;rebate&gt;" markers in the summaries are filled in by
            /// the caller, not by String.Format placeholders.
            /// </summary>
            public static class RebateStage
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------

                /// <summary>
                /// No rebate stages have been configured | Ending on or before <date> - No rebate should be applied | Ending on or before <date> - Rebate of <rebate> should be applied;<stage ending date> needs to be in the format which the user has defined;
                /// </summary>
                public const string CurrentRebateText = "Language.Message.RebateStage.CurrentRebateText";

                /// <summary>
                /// Ending on or before <date> - Rebate of <rebate> should be deducted from <value> by day | Ending on or before <date> - Rebate of <rebate> should be deducted from <value> by day;<stage ending date> needs to be in the format w
                /// </summary>
                public const string CurrentRebateTextDay = "Language.Message.RebateStage.CurrentRebateTextDay";

                /// <summary>
                /// A stage must end before the rebate does.;This message shows when a client is trying to add a stage for a rebate longer than 31 days;
                /// </summary>
                public const string ErrorRebatePeriodTooLong = "Language.Message.RebateStage.ErrorRebatePeriodTooLong";
            }

            /// <summary>
            /// Keys for recipient preview names, under the prefix "Language.Message.Recipients.".
            /// CountOthers and ToYouAndCountOthers each take one argument, the count. For example,
            /// 4 gives "Yourself and 4 Others".
            /// </summary>
            public static class Recipients
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                /// <summary>
                /// {0} Others;The preview name to be used for multiple contacts where you are not one of them;
                /// </summary>
                public const string CountOthers = "Language.Message.Recipients.CountOthers";

                /// <summary>
                /// {0}, {1};{0} = Surname, {1} = First Name;
                /// </summary>
                public const string ToName = "Language.Message.Recipients.ToName";

                /// <summary>
                /// Yourself and {0} Others;{0} = String (number of other contacts);
                /// </summary>
                public const string ToYouAndCountOthers = "Language.Message.Recipients.ToYouAndCountOthers";
            }

            /// <summary>
            /// Keys for messages shown when a user has no access to a record, one per record type,
            /// under the prefix "Language.Message.RecordAccess.".
            /// </summary>
            public static class RecordAccess
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------

                public const string ApplicantNone = "Language.Message.RecordAccess.ApplicantNone";

                /// <summary>
                /// The company counterpart of ApplicantNone. Each record type has its own key.
                /// </summary>
                public const string CompanyNone = "Language.Message.RecordAccess.CompanyNone";

                /// <summary>
                /// The contact counterpart of ApplicantNone.
                /// </summary>
                public const string ContactNone = "Language.Message.RecordAccess.ContactNone";

                /// <summary>
                /// The job counterpart of ApplicantNone.
                /// </summary>
                public const string JobNone = "Language.Message.RecordAccess.JobNone";

                /// <summary>
                /// The placement counterpart of ApplicantNone.
                /// </summary>
                public const string PlacementNone = "Language.Message.RecordAccess.PlacementNone";
            }

            /// <summary>
            /// Keys for reference messages, under the prefix "Language.Message.Reference.".
            /// </summary>
            public static class Reference
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                public const string ConfirmReceivedDateOnAttachment = "Language.Message.Reference.ConfirmReceivedDateOnAttachment";

                /// <summary>
                /// A confirmation key used before contact data on a reference is replaced.
                /// </summary>
                public const string ConfirmReplaceContactData = "Language.Message.Reference.ConfirmReplaceContactData";

                /// <summary>
                /// Completion date and received date are both required.
                /// </summary>
                public const string ErrorBothDatesRequired = "Language.Message.Reference.ErrorBothDatesRequired";

                /// <summary>
                /// Reminder
                /// </summary>
                public const string Reminder = "Language.Message.Reference.Reminder";
            }

            /// <summary>
            /// Keys for report messages, under the prefix "Language.Message.Reports.".
            /// </summary>
            public static class Reports
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                /// <summary>
                /// Please select at least one criteria type to run report
                /// </summary>
                public const string AtLeastOneCriteriaToRun = "Language.Message.Reports.AtLeastOneCriteriaToRun";
            }

            /// <summary>
            /// Keys for retained job messages, under the prefix "Language.Message.Retained.".
            /// </summary>
            public static class Retained
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                /// <summary>
                /// Fees cannot be split by an agreed percentage as this is a multi-place job.\r\n\r\nPlease enter the ‘Value’ directly into the ‘Retained’ fee box.
                /// </summary>
                public const string MultiPlaceJob = "Language.Message.Retained.MultiPlaceJob";

                /// <summary>
                /// Once a job has a final ending it is not possible to undo the 'Did Not Start' setting.;Information message shown when attempting to revert from did not start to a placement where an end on date is configured;
                /// </summary>
                public const string NoUndoDidNotStart = "Language.Message.Retained.NoUndoDidNotStart";

                /// <summary>
                /// Once fees are applied, this will split up this value. We'll calculate a value each time you edit the fee amount, based on the fee portions you enter.;Information message shown for every retained placement that has no invoiced fee yet;
                /// </summary>
                public const string RetainedValueDescription = "Language.Message.Retained.RetainedValueDescription";
            }

            /// <summary>
            /// Keys for SMS messages, under the prefix "Language.Message.SMS.". NoValidRecipients
            /// here has the same member name as the one in Submission, but the class segment makes
            /// the two key strings different. Each one resolves on its own.
            /// </summary>
            public static class SMS
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                public const string ClearCurrentConfiguration = "Language.Message.SMS.ClearCurrentConfiguration";

                /// <summary>
                /// A confirmation key used before a recipient is removed from an SMS.
                /// </summary>
                public const string ConfirmRemoveRecipient = "Language.Message.SMS.ConfirmRemoveRecipient";

                /// <summary>
                /// This key is separate from OneOrMoreInvalidRecipients and NoValidRecipients. All
                /// three need entries.
                /// </summary>
                public const string HasInvalidMobileNumber = "Language.Message.SMS.HasInvalidMobileNumber";

                /// <summary>
                /// A key for the notice that an international dialling code was applied.
                /// </summary>
                public const string InternationalCodeAssigned = "Language.Message.SMS.InternationalCodeAssigned";

                /// <summary>
                /// A key for recipients excluded from SMS marketing.
                /// </summary>
                public const string IsExcludedFromSmsMarketing = "Language.Message.SMS.IsExcludedFromSmsMarketing";

                /// <summary>
                /// The SMS key for the case where no recipient is left. It is distinct from
                /// Submission.NoValidRecipients.
                /// </summary>
                public const string NoValidRecipients = "Language.Message.SMS.NoValidRecipients";

                /// <summary>
                /// The SMS key for the case where only some recipients are invalid.
                /// </summary>
                public const string OneOrMoreInvalidRecipients = "Language.Message.SMS.OneOrMoreInvalidRecipients";

                /// <summary>
                /// The reply number key for bad characters. It is separate from
                /// ReplyNumberInvalidLength.
                /// </summary>
                public const string ReplyNumberInvalidCharacters = "Language.Message.SMS.ReplyNumberInvalidCharacters";

                /// <summary>
                /// The reply number key for a bad length.
                /// </summary>
                public const string ReplyNumberInvalidLength = "Language.Message.SMS.ReplyNumberInvalidLength";

                /// <summary>
                /// The key for the default entry in the snippet list.
                /// </summary>
                public const string SnippetDefaultOption = "Language.Message.SMS.SnippetDefaultOption";

                /// <summary>
                /// Keys for send status messages, under the prefix "Language.Message.SMS.Status.".
                /// The nested class adds the "Status" segment to each string.
                /// </summary>
                public static class Status
                {
                    //---------------------------------------------------------------
                    // Keys
                    //---------------------------------------------------------------
                    public const string AuthenticationError = "Language.Message.SMS.Status.AuthenticationError";

                    /// <summary>
                    /// The status key for a destination error.
                    /// </summary>
                    public const string DestinationError = "Language.Message.SMS.Status.DestinationError";

                    /// <summary>
                    /// The status key for running out of credits.
                    /// </summary>
                    public const string InsufficientCreditsError = "Language.Message.SMS.Status.InsufficientCreditsError";

                    /// <summary>
                    /// The fallback status key, used where no more specific status key applies.
                    /// </summary>
                    public const string UnknownError = "Language.Message.SMS.Status.UnknownError";
                }
            }

            /// <summary>
            /// Keys for search messages, under the prefix "Language.Message.Search.". Many members
            /// are named "&lt;record type&gt;&lt;section&gt;", one per search section and record
            /// type.
            /// </summary>
            public static class Search
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                public const string ApplicantAvailability = "Language.Message.Search.ApplicantAvailability";

                /// <summary>
                /// The applicant compliance section key.
                /// </summary>
                public const string ApplicantCompliance = "Language.Message.Search.ApplicantCompliance";

                /// <summary>
                /// The applicant details section key.
                /// </summary>
                public const string ApplicantDetails = "Language.Message.Search.ApplicantDetails";

                /// <summary>
                /// The applicant employment section key.
                /// </summary>
                public const string ApplicantEmployment = "Language.Message.Search.ApplicantEmployment";

                /// <summary>
                /// The applicant geographical section key.
                /// </summary>
                public const string ApplicantGeographical = "Language.Message.Search.ApplicantGeographical";

                /// <summary>
                /// The applicant keywords section key. Note that it is plural, while the company,
                /// contact, job and placement keys use the singular "Keyword".
                /// </summary>
                public const string ApplicantKeywords = "Language.Message.Search.ApplicantKeywords";

                /// <summary>
                /// The applicant marketing section key.
                /// </summary>
                public const string ApplicantMarketing = "Language.Message.Search.ApplicantMarketing";

                /// <summary>
                /// The applicant placement types section key.
                /// </summary>
                public const string ApplicantPlacementTypes = "Language.Message.Search.ApplicantPlacementTypes";

                /// <summary>
                /// The applicant restrictions section key.
                /// </summary>
                public const string ApplicantRestrictions = "Language.Message.Search.ApplicantRestrictions";

                /// <summary>
                /// A key for an attempt to delete a public search template.
                /// </summary>
                public const string CannotDeletePublicTemplate = "Language.Message.Search.CannotDeletePublicTemplate";

                /// <summary>
                /// A warning key used before an active search is closed.
                /// </summary>
                public const string CloseActiveSearchWarning = "Language.Message.Search.CloseActiveSearchWarning";

                /// <summary>
                /// A warning key used before a search is closed and its list removed.
                /// </summary>
                public const string CloseSearchRemoveListWarning = "Language.Message.Search.CloseSearchRemoveListWarning";

                /// <summary>
                /// A key for the question asked when a search is closed with unsaved changes.
                /// </summary>
                public const string CloseSearchSaveQuestion = "Language.Message.Search.CloseSearchSaveQuestion";

                /// <summary>
                /// The company details section key.
                /// </summary>
                public const string CompanyDetails = "Language.Message.Search.CompanyDetails";

                /// <summary>
                /// The company geographical section key.
                /// </summary>
                public const string CompanyGeographical = "Language.Message.Search.CompanyGeographical";

                /// <summary>
                /// The company keyword section key.
                /// </summary>
                public const string CompanyKeyword = "Language.Message.Search.CompanyKeyword";

                /// <summary>
                /// The company terms section key.
                /// </summary>
                public const string CompanyTerms = "Language.Message.Search.CompanyTerms";

                /// <summary>
                /// A confirmation key used before a search template is deleted. It is separate from
                /// Template.ConfirmDelete.
                /// </summary>
                public const string ConfirmDeleteTemplate = "Language.Message.Search.ConfirmDeleteTemplate";

                /// <summary>
                /// The contact details section key.
                /// </summary>
                public const string ContactDetails = "Language.Message.Search.ContactDetails";

                /// <summary>
                /// The contact geographical section key.
                /// </summary>
                public const string ContactGeographical = "Language.Message.Search.ContactGeographical";

                /// <summary>
                /// The contact keyword section key.
                /// </summary>
                public const string ContactKeyword = "Language.Message.Search.ContactKeyword";

                /// <summary>
                /// The contact marketing section key.
                /// </summary>
                public const string ContactMarketing = "Language.Message.Search.ContactMarketing";

                /// <summary>
                /// The contact terms section key.
                /// </summary>
                public const string ContactTerms = "Language.Message.Search.ContactTerms";

                /// <summary>
                /// The focused search key.
                /// </summary>
                public const string FocusedSearch = "Language.Message.Search.FocusedSearch";

                /// <summary>
                /// The job details section key.
                /// </summary>
                public const string JobDetails = "Language.Message.Search.JobDetails";

                /// <summary>
                /// The job geographical section key.
                /// </summary>
                public const string JobGeographical = "Language.Message.Search.JobGeographical";

                /// <summary>
                /// The job keyword section key.
                /// </summary>
                public const string JobKeyword = "Language.Message.Search.JobKeyword";

                /// <summary>
                /// The job terms section key.
                /// </summary>
                public const string JobTerms = "Language.Message.Search.JobTerms";

                /// <summary>
                /// A key for when no records match.
                /// </summary>
                public const string NoMatchedRecord = "Language.Message.Search.NoMatchedRecord";

                /// <summary>
                /// A confirmation key used before search data is overwritten.
                /// </summary>
                public const string OverwriteSearchData = "Language.Message.Search.OverwriteSearchData";

                /// <summary>
                /// The placement details section key.
                /// </summary>
                public const string PlacementDetails = "Language.Message.Search.PlacementDetails";

                /// <summary>
                /// The placement geographical section key.
                /// </summary>
                public const string PlacementGeographical = "Language.Message.Search.PlacementGeographical";

                /// <summary>
                /// The placement keyword section key.
                /// </summary>
                public const string PlacementKeyword = "Language.Message.Search.PlacementKeyword";

                /// <summary>
                /// A key for a failed template deletion.
                /// </summary>
                public const string TemplateDeletionFailed = "Language.Message.Search.TemplateDeletionFailed";

                /// <summary>
                /// A key for too many emails. It is separate from TooManyJobEmails.
                /// </summary>
                public const string TooManyEmails = "Language.Message.Search.TooManyEmails";

                /// <summary>
                /// The job-specific counterpart of TooManyEmails.
                /// </summary>
                public const string TooManyJobEmails = "Language.Message.Search.TooManyJobEmails";

                /// <summary>
                /// A warning key for a large batch.
                /// </summary>
                public const string WarningLargeBatch = "Language.Message.Search.WarningLargeBatch";

                /// <summary>
                /// A warning key for a search run with no criteria.
                /// </summary>
                public const string WarningNoCriteria = "Language.Message.Search.WarningNoCriteria";
            }

            /// <summary>
            /// Keys for sending email, under the prefix "Language.Message.SendingEmail.".
            /// InvalidEmail and NoValidEmail are separate keys.
            /// </summary>
            public static class SendingEmail
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                public const string AllRecipientsExcluded = "Language.Message.SendingEmail.AllRecipientsExcluded";

                /// <summary>
                /// A confirmation key used before all draft emails are closed.
                /// </summary>
                public const string CloseAllDraftEmails = "Language.Message.SendingEmail.CloseAllDraftEmails";

                /// <summary>
                /// No default signature found in Application Settings;If the software cannot find a default signature in /Application Settings;
                /// </summary>
                public const string DefaultSignatureNotFound = "Language.Message.SendingEmail.DefaultSignatureNotFound";

                /// <summary>
                /// A warning key used when a send is divided.
                /// </summary>
                public const string DividedWarning = "Language.Message.SendingEmail.DividedWarning";

                /// <summary>
                /// A key for a single invalid address.
                /// </summary>
                public const string InvalidEmail = "Language.Message.SendingEmail.InvalidEmail";

                /// <summary>
                /// A key for a mail merge that has no recipient.
                /// </summary>
                public const string NoRecipientToEmailForMerge = "Language.Message.SendingEmail.NoRecipientToEmailForMerge";

                /// <summary>
                /// A key for when no valid address remains.
                /// </summary>
                public const string NoValidEmail = "Language.Message.SendingEmail.NoValidEmail";

                /// <summary>
                /// A key for the notice that an email has been queued.
                /// </summary>
                public const string Queued = "Language.Message.SendingEmail.Queued";
            }

            /// <summary>
            /// Keys for shift rate messages, under the prefix "Language.Message.ShiftRate.".
            /// </summary>
            public static class ShiftRate
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                public const string HasInvalidTimes = "Language.Message.ShiftRate.HasInvalidTimes";
            }

            /// <summary>
            /// Keys for shift rate group messages, under the prefix
            /// "Language.Message.ShiftRateGroup.". ConfirmDelete here is separate from
            /// Template.ConfirmDelete.
            /// </summary>
            public static class ShiftRateGroup
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------

                /// <summary>
                /// Deletion will also set the default rates for any companies using this shift rate; please extract shift rates from remaining groups first.
                /// </summary>
                public const string ConfirmDelete = "Language.Message.ShiftRateGroup.ConfirmDelete";

                /// <summary>
                /// A key for when a group cannot be deleted because it still has associations.
                /// </summary>
                public const string NoDeleteAsAssociations = "Language.Message.ShiftRateGroup.NoDeleteAsAssociations";
            }

            /// <summary>
            /// Keys for uploaded source file messages, under the prefix
            /// "Language.Message.SourceFile.".
            /// </summary>
            public static class SourceFile
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                public const string AskDeleteAfterUpload = "Language.Message.SourceFile.AskDeleteAfterUpload";

                /// <summary>
                /// A key for a file that cannot be read. It is separate from
                /// SourceFileAccessDenied.
                /// </summary>
                public const string CannotReadFile = "Language.Message.SourceFile.CannotReadFile";

                /// <summary>
                /// The software will continue to work, but deleting the temporary upload folder in the future will make your software run a little more smoothly
                /// </summary>
                public const string DeletionFailed = "Language.Message.SourceFile.DeletionFailed";

                /// <summary>
                /// You must close the open file to perform the requested action.
                /// </summary>
                public const string FileIsOpen = "Language.Message.SourceFile.FileIsOpen";

                /// <summary>
                /// Do you want the software to automatically remove the folder containing the file you have selected?
                /// </summary>
                public const string OptionDescription = "Language.Message.SourceFile.OptionDescription";

                /// <summary>
                /// Don't ask me again
                /// </summary>
                public const string RememberSelection = "Language.Message.SourceFile.RememberSelection";

                /// <summary>
                /// A key for when access to the source file is denied.
                /// </summary>
                public const string SourceFileAccessDenied = "Language.Message.SourceFile.SourceFileAccessDenied";
            }

            /// <summary>
            /// Keys for submission messages, under the prefix "Language.Message.Submission.". The
            /// ApplicantAddingDuplicate keys come as one per list type.
            /// </summary>
            public static class Submission
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------

                public const string ApplicantAddingDuplicateApplication = "Language.Message.Submission.ApplicantAddingDuplicateApplication";

                /// <summary>
                /// The long list counterpart of the duplicate keys.
                /// </summary>
                public const string ApplicantAddingDuplicateLongList = "Language.Message.Submission.ApplicantAddingDuplicateLongList";

                /// <summary>
                /// The shortlist counterpart of the duplicate keys.
                /// </summary>
                public const string ApplicantAddingDuplicateShortlist = "Language.Message.Submission.ApplicantAddingDuplicateShortlist";

                /// <summary>
                /// The submission counterpart of the duplicate keys.
                /// </summary>
                public const string ApplicantAddingDuplicateSubmission = "Language.Message.Submission.ApplicantAddingDuplicateSubmission";

                /// <summary>
                /// A key for when restrictions prevent a submission from being created.
                /// </summary>
                public const string CreatePreventionDueToRestrictions = "Language.Message.Submission.CreatePreventionDueToRestrictions";

                /// <summary>
                /// A key for a failed document download.
                /// </summary>
                public const string DownloadDocumentError = "Language.Message.Submission.DownloadDocumentError";

                /// <summary>
                /// There are no roles assigned to this submission status.;Error message shown when update a job submission status to something without assigned market to submission roles;
                /// </summary>
                public const string MarketToSubmissionNoneAssigned = "Language.Message.Submission.MarketToSubmissionNoneAssigned";

                /// <summary>
                /// A key for when no document has been selected.
                /// </summary>
                public const string NoDocumentSelected = "Language.Message.Submission.NoDocumentSelected";

                /// <summary>
                /// None of the selected people or companies have a valid email address.;Message displayed when sending an email and none of the selected people/companies have a valid email address.;
                /// </summary>
                public const string NoValidRecipients = "Language.Message.Submission.NoValidRecipients";

                /// <summary>
                /// A key for when no recipient has been selected.
                /// </summary>
                public const string RecipientSelectionRequired = "Language.Message.Submission.RecipientSelectionRequired";

                /// <summary>
                /// The "Fmt" suffix has no underscore here, unlike the "_Fmt" keys elsewhere. The
                /// key string matches the member name as written.
                /// </summary>
                public const string RecipientsHasInvalidAddressesFmt = "Language.Message.Submission.RecipientsHasInvalidAddressesFmt";

                /// <summary>
                /// Applicant has applied;Shown instead of the note, if the submission has no note.;
                /// </summary>
                public const string ReminderApplied = "Language.Message.Submission.ReminderApplied";

                /// <summary>
                /// CV Sent to Company (note about the submission);Shown when the submission has a note. The plain text will be the note text;
                /// </summary>
                public const string ReminderCVSubmitted = "Language.Message.Submission.ReminderCVSubmitted";

                /// <summary>
                /// Received Job Offer (note about the submission);Shown when the submission has a note. The plain text will be the note text;
                /// </summary>
                public const string ReminderJobOffer = "Language.Message.Submission.ReminderJobOffer";

                /// <summary>
                /// Added to Long List;Shown instead of the note, if the submission has no note.;
                /// </summary>
                public const string ReminderLonglist = "Language.Message.Submission.ReminderLonglist";

                /// <summary>
                /// Completed Interview (note  about the submission);Shown when the submission has a note. The plain text will be the note text;
                /// </summary>
                public const string ReminderPostInterview = "Language.Message.Submission.ReminderPostInterview";

                /// <summary>
                /// Completed Interview;Shown instead of the note, if the submission has no note.;
                /// </summary>
                public const string ReminderPostInterviewNoDate = "Language.Message.Submission.ReminderPostInterviewNoDate";

                /// <summary>
                /// Interview Scheduled for {0} (note about the submission);{0} is a date. Shown when the submission has a note. The plain text will be the note text;
                /// </summary>
                public const string ReminderPreInterview = "Language.Message.Submission.ReminderPreInterview";

                /// <summary>
                /// Interview Scheduled;Shown instead of the note, if the submission has no note.;
                /// </summary>
                public const string ReminderPreInterviewNoDate = "Language.Message.Submission.ReminderPreInterviewNoDate";

                /// <summary>
                /// Added to Shortlist;Shown instead of the note, if the submission has no note.;
                /// </summary>
                public const string ReminderShortlist = "Language.Message.Submission.ReminderShortlist";

                /// <summary>
                /// Cannot create submission level link because a target (job or person or both) may already exist as a plain link and can't be linked at a more specific level.;Message displayed in the "Add Submission(s)" screen.;
                /// </summary>
                public const string SubmissionLevelExistsOnNewRecord = "Language.Message.Submission.SubmissionLevelExistsOnNewRecord";

                /// <summary>
                /// Cannot link {0} since it is already linked at a different level.
                /// </summary>
                public const string SubmissionLevelMissingJob = "Language.Message.Submission.SubmissionLevelMissingJob";

                /// <summary>
                /// Cannot link {0} since it is already linked at a different level.
                /// </summary>
                public const string SubmissionLevelMissingPerson = "Language.Message.Submission.SubmissionLevelMissingPerson";
            }

            /// <summary>
            /// Keys for warnings raised while submitting, under the prefix
            /// "Language.Message.SubmissionWarning.". The "WithNotes" variants add a {1}
            /// placeholder on a new line for the notes text, so the caller picks the variant
            /// according to whether notes exist.
            /// </summary>
            public static class SubmissionWarning
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                /// <summary>
                /// On submitting {0}{1}, the associated applicant will be unarchived.
                /// </summary>
                public const string ApplicantArchived = "Language.Message.SubmissionWarning.ApplicantArchived";

                /// <summary>
                /// The deletion-mark counterpart of ApplicantArchived.
                /// </summary>
                public const string ApplicantMarkedForDeletion = "Language.Message.SubmissionWarning.ApplicantMarkedForDeletion";

                /// <summary>
                /// Applicant {0} {1} has been marked as ‘Opted Out’ for marketing communications
                /// </summary>
                public const string ApplicantOptedOutOfMarketing = "Language.Message.SubmissionWarning.ApplicantOptedOutOfMarketing";

                /// <summary>
                /// The compliance key that warns. It is separate from CompliancePrevention.
                /// </summary>
                public const string ComplianceCaution = "Language.Message.SubmissionWarning.ComplianceCaution";

                /// <summary>
                /// The compliance key that blocks.
                /// </summary>
                public const string CompliancePrevention = "Language.Message.SubmissionWarning.CompliancePrevention";

                /// <summary>
                /// On submitting {0}{1}, the associated contact will be unarchived.
                /// </summary>
                public const string ContactArchived = "Language.Message.SubmissionWarning.ContactArchived";

                /// <summary>
                /// On submitting {0}{1}, the associated company will be unarchived.
                /// </summary>
                public const string ContactCompanyArchived = "Language.Message.SubmissionWarning.ContactCompanyArchived";

                /// <summary>
                /// {0} {1} has an invalid email address.
                /// </summary>
                public const string ContactInvalidEmailAddress = "Language.Message.SubmissionWarning.ContactInvalidEmailAddress";

                /// <summary>
                /// Contact {0} {1} has no email address and therefore cannot be submitted
                /// </summary>
                public const string ContactNoEmailAddress = "Language.Message.SubmissionWarning.ContactNoEmailAddress";

                /// <summary>
                /// Contact {0} {1} has been marked as ‘Opted Out’ for marketing communications
                /// </summary>
                public const string ContactOptedOutOfMarketing = "Language.Message.SubmissionWarning.ContactOptedOutOfMarketing";

                /// <summary>
                /// Contact {0} {1} has been marketed to recently
                /// </summary>
                public const string ContactRecentlyMarketedTo = "Language.Message.SubmissionWarning.ContactRecentlyMarketedTo";

                /// <summary>
                /// Country mismatch.
                /// </summary>
                public const string CountryMismatch = "Language.Message.SubmissionWarning.CountryMismatch";

                /// <summary>
                /// A key for a CV deadline that has passed. It is separate from CvLimitReached.
                /// </summary>
                public const string CvDeadlineExpired = "Language.Message.SubmissionWarning.CvDeadlineExpired";

                /// <summary>
                /// There is an overall limit on this job for this number of submissions.
                /// </summary>
                public const string CvLimitReached = "Language.Message.SubmissionWarning.CvLimitReached";

                /// <summary>
                /// {0} is excluded from all recruitment related communication.
                /// </summary>
                public const string ExcludedFromRecruitment = "Language.Message.SubmissionWarning.ExcludedFromRecruitment";

                /// <summary>
                /// {0} is excluded from all recruitment related communication. \r\n{1}
                /// </summary>
                public const string ExcludedFromRecruitmentWithNotes = "Language.Message.SubmissionWarning.ExcludedFromRecruitmentWithNotes";

                /// <summary>
                /// Applicant has interview scheduled.
                /// </summary>
                public const string InterviewScheduled = "Language.Message.SubmissionWarning.InterviewScheduled";

                /// <summary>
                /// This job has been closed.
                /// </summary>
                public const string JobIsClosed = "Language.Message.SubmissionWarning.JobIsClosed";

                /// <summary>
                /// Let us know the name you would like to use when submitting your CV via email.
                /// </summary>
                public const string NoCvName = "Language.Message.SubmissionWarning.NoCvName";

                /// <summary>
                /// Please select an applicant's CV to send as a PDF.
                /// </summary>
                public const string NoCvSelected = "Language.Message.SubmissionWarning.NoCvSelected";

                /// <summary>
                /// Applicant has offer pending.
                /// </summary>
                public const string OfferPending = "Language.Message.SubmissionWarning.OfferPending";

                /// <summary>
                /// {0} is excluded from adding to placements.
                /// </summary>
                public const string PersonExclusionCompany = "Language.Message.SubmissionWarning.PersonExclusionCompany";

                /// <summary>
                /// {0} is excluded from adding to placements. \r\n{1}
                /// </summary>
                public const string PersonExclusionCompanyWithNotes = "Language.Message.SubmissionWarning.PersonExclusionCompanyWithNotes";

                /// <summary>
                /// {0} is excluded from adding to placements.
                /// </summary>
                public const string PersonExclusionContact = "Language.Message.SubmissionWarning.PersonExclusionContact";

                /// <summary>
                /// {0} is excluded from adding to placements. \r\n{1}
                /// </summary>
                public const string PersonExclusionContactWithNotes = "Language.Message.SubmissionWarning.PersonExclusionContactWithNotes";

                /// <summary>
                /// {0} with {1} in grace period until the {2}.
                /// </summary>
                public const string PlacementInGracePeriod = "Language.Message.SubmissionWarning.PlacementInGracePeriod";

                /// <summary>
                /// {0} with {1} in rebate until the {2}.
                /// </summary>
                public const string PlacementInRebate = "Language.Message.SubmissionWarning.PlacementInRebate";

                /// <summary>
                /// {0} with {1} (from {2} to {3}).
                /// </summary>
                public const string PlacementPrevious = "Language.Message.SubmissionWarning.PlacementPrevious";

                /// <summary>
                /// Applicant previously worked here on {0} in the position of {1}
                /// </summary>
                public const string PreviouslyWorked = "Language.Message.SubmissionWarning.PreviouslyWorked";

                /// <summary>
                /// A key for a retained job that is already filled.
                /// </summary>
                public const string RetainedJobFilled = "Language.Message.SubmissionWarning.RetainedJobFilled";

                /// <summary>
                /// Sector mismatch.
                /// </summary>
                public const string SectorMismatch = "Language.Message.SubmissionWarning.SectorMismatch";

                /// <summary>
                /// Work type mismatch.
                /// </summary>
                public const string WorkTypeMismatch = "Language.Message.SubmissionWarning.WorkTypeMismatch";
            }

            /// <summary>
            /// Keys for suggestion messages, under the prefix "Language.Message.Suggestion.".
            /// </summary>
            public static class Suggestion
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                /// <summary>
                /// Thank you for your suggestion. We will review it and get back in touch.
                /// </summary>
                public const string Intro = "Language.Message.Suggestion.Intro";

                /// <summary>
                /// exceptionally;exceptionally as in "please note no bugs are able to be ignored in this way"
                /// </summary>
                public const string NoBugs = "Language.Message.Suggestion.NoBugs";
            }

            /// <summary>
            /// Keys for template messages, under the prefix "Language.Message.Template.".
            /// </summary>
            public static class Template
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                public const string ConfirmDelete = "Language.Message.Template.ConfirmDelete";
            }

            /// <summary>
            /// Keys for timesheet messages, under the prefix "Language.Message.Timesheets.". The
            /// lock and unlock keys are separate entries.
            /// </summary>
            public static class Timesheets
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                public const string BulkLockTimesheetsExpenses = "Language.Message.Timesheets.BulkLockTimesheetsExpenses";

                /// <summary>
                /// Due to the selected filters, unapproved timesheets and expenses may also be locked if displayed.
                /// </summary>
                public const string BulkLockTimesheetsExpensesUnapprovedNote = "Language.Message.Timesheets.BulkLockTimesheetsExpensesUnapprovedNote";

                /// <summary>
                /// The unlock counterpart of BulkLockTimesheetsExpenses.
                /// </summary>
                public const string BulkUnlockTimesheetsExpenses = "Language.Message.Timesheets.BulkUnlockTimesheetsExpenses";

                /// <summary>
                /// A key for an attempt to delete a locked item.
                /// </summary>
                public const string CannotDeleteLocked = "Language.Message.Timesheets.CannotDeleteLocked";

                /// <summary>
                /// You cannot edit rate names if the timesheets or configuration have recently been modified. Please be sure you have saved any changes and try again in a few minutes.
                /// </summary>
                public const string CannotDisableTimesheetRecentlyAdded = "Language.Message.Timesheets.CannotDisableTimesheetRecentlyAdded";

                /// <summary>
                /// A confirmation key used before the timesheet configuration is cleared. It is
                /// separate from SMS.ClearCurrentConfiguration.
                /// </summary>
                public const string ClearConfiguration = "Language.Message.Timesheets.ClearConfiguration";

                /// <summary>
                /// A key for editing a locked timesheet.
                /// </summary>
                public const string EditingLockedTimesheet = "Language.Message.Timesheets.EditingLockedTimesheet";

                /// <summary>
                /// A key for when a rate changed during editing.
                /// </summary>
                public const string EditingRateChanged = "Language.Message.Timesheets.EditingRateChanged";

                /// <summary>
                /// The key for the edit properties option.
                /// </summary>
                public const string EditPropertiesOption = "Language.Message.Timesheets.EditPropertiesOption";

                /// <summary>
                /// A key for exporting unapproved items.
                /// </summary>
                public const string ExportUnapprovedItems = "Language.Message.Timesheets.ExportUnapprovedItems";

                /// <summary>
                /// A key for locking items after export.
                /// </summary>
                public const string LockItemsAfterExport = "Language.Message.Timesheets.LockItemsAfterExport";
            }

            /// <summary>
            /// Keys for trade detail messages, under the prefix "Language.Message.TradeDetail.".
            /// </summary>
            public static class TradeDetail
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                /// <summary>
                /// This detail is being use, are you sure about to delete it?
                /// </summary>
                public const string DeleteAssignedWarning = "Language.Message.TradeDetail.DeleteAssignedWarning";

                /// <summary>
                /// No trades available.
                /// </summary>
                public const string NoneAvailable = "Language.Message.TradeDetail.NoneAvailable";
            }

            /// <summary>
            /// Keys for service unavailable messages, under the prefix
            /// "Language.Message.Unavailable.".
            /// </summary>
            public static class Unavailable
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                /// <summary>
                /// imuSource is unavailable at the moment due to the server being under maintenance. Support has been notified, but please feel free to get in touch if you need them!
                /// </summary>
                public const string Keywords = "Language.Message.Unavailable.Keywords";
            }

            /// <summary>
            /// Keys for update and install messages, under the prefix "Language.Message.Update.".
            /// </summary>
            public static class Update
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                /// <summary>
                /// The imuSource Agent is not running.  Please re-launch from Ongoing Services.
                /// </summary>
                public const string AgentNotRunning = "Language.Message.Update.AgentNotRunning";

                /// <summary>
                /// A key for the backup step.
                /// </summary>
                public const string Backup = "Language.Message.Update.Backup";

                /// <summary>
                /// A confirmation key used before an install is cancelled.
                /// </summary>
                public const string ConfirmCancelInstall = "Language.Message.Update.ConfirmCancelInstall";

                /// <summary>
                /// There are other users (excluding yourself) logged into your systems. It is recommended that everyone is logged out and you upgrade only once everyone has finished using imuSource.\r\n\r\nWould you like to cancel the upgrade and come back to it?
                /// </summary>
                public const string OtherUsersLoggedIn = "Language.Message.Update.OtherUsersLoggedIn";
            }

            /// <summary>
            /// Keys for validation messages, under the prefix "Language.Message.Validation.". The
            /// singular and plural keys (…Character and …Characters) are separate entries, so the
            /// caller picks one according to the count. For example, a minimum of 1 uses
            /// MustBeAtLeastCharacterLong and a minimum of 5 uses MustBeAtLeastCharactersLong.
            /// </summary>
            public static class Validation
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------
                /// <summary>
                /// Address line {1} too long. It should be a maximum of {0} character.
                /// </summary>
                public const string AddressLengthCharacter = "Language.Message.Validation.AddressLengthCharacter";

                /// <summary>
                /// Address line {2} too long. It should be a maximum of {1} characters.
                /// </summary>
                public const string AddressLengthCharacters = "Language.Message.Validation.AddressLengthCharacters";

                /// <summary>
                /// All items are required here.;CommunityFeed validation;
                /// </summary>
                public const string AllItemsRequired = "Language.Message.Validation.AllItemsRequired";

                /// <summary>
                /// There should be at least one assignee.;Error message for empty assignee list;
                /// </summary>
                public const string AssigneesRequired = "Language.Message.Validation.AssigneesRequired";

                /// <summary>
                /// At least one of these items is required here.;CommunityFeed validation;
                /// </summary>
                public const string AtLeastOneItemRequired = "Language.Message.Validation.AtLeastOneItemRequired";

                /// <summary>
                /// A visual address must have at least {1} address lines to be considered valid and you have currently provided a total of only {2} address lines.
                /// </summary>
                public const string CompanyAddressMinimumRequired = "Language.Message.Validation.CompanyAddressMinimumRequired";

                /// <summary>
                /// Please fill in all required fields.;Interview fields required;
                /// </summary>
                public const string CustomFieldsRequired = "Language.Message.Validation.CustomFieldsRequired";

                /// <summary>
                /// A key for an error in a CV search. It is separate from SummarySearchError.
                /// </summary>
                public const string CvSearchError = "Language.Message.Validation.CvSearchError";

                /// <summary>
                /// Employment section must contain at least one entry.
                /// </summary>
                public const string EmploymentRequired = "Language.Message.Validation.EmploymentRequired";

                /// <summary>
                /// Item must be at least {0} characters long.;Error message for item of less than minimum length;
                /// </summary>
                public const string ItemMustBeAtLeastCharacterLong = "Language.Message.Validation.ItemMustBeAtLeastCharacterLong";

                /// <summary>
                /// Please add at least one general attachment Document.
                /// </summary>
                public const string JobAttachmentRequired = "Language.Message.Validation.JobAttachmentRequired";

                /// <summary>
                /// and.
                /// </summary>
                public const string JobDescriptionAnd = "Language.Message.Validation.JobDescriptionAnd";

                /// <summary>
                /// Job description must be at least {0} characters long {1} contain at least one general attachment.
                /// </summary>
                public const string JobDescriptionLengthRequired = "Language.Message.Validation.JobDescriptionLengthRequired";

                /// <summary>
                /// or.
                /// </summary>
                public const string JobDescriptionOr = "Language.Message.Validation.JobDescriptionOr";

                /// <summary>
                /// Must be at least {0} character long.;Error message for string of less than minimum length;
                /// </summary>
                public const string MustBeAtLeastCharacterLong = "Language.Message.Validation.MustBeAtLeastCharacterLong";

                /// <summary>
                /// Must be at least {0} characters long.;Error message for string of less than minimum length;
                /// </summary>
                public const string MustBeAtLeastCharactersLong = "Language.Message.Validation.MustBeAtLeastCharactersLong";

                /// <summary>
                /// Date must be in the future.;Date validation;Interview date validation;
                /// </summary>
                public const string MustBeInFuture = "Language.Message.Validation.MustBeInFuture";

                /// <summary>
                /// The summary search counterpart of CvSearchError.
                /// </summary>
                public const string SummarySearchError = "Language.Message.Validation.SummarySearchError";
            }
        }

        /// <summary>
        /// Language constant: Month
        /// </summary>
        public static class Month
        {
            /// <summary>
            /// Month name keys, under the prefix "Language.Month.Long.". They sit outside Message,
            /// so their strings start "Language.Month" rather than "Language.Message". For example,
            /// January resolves through "Language.Month.Long.January".
            /// </summary>
            public static class Long
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------

                public const string April = "Language.Month.Long.April";

                /// <summary>
                /// August;Month name;
                /// </summary>
                public const string August = "Language.Month.Long.August";

                /// <summary>
                /// December;Month name;
                /// </summary>
                public const string December = "Language.Month.Long.December";

                /// <summary>
                /// February;Month name;
                /// </summary>
                public const string February = "Language.Month.Long.February";

                /// <summary>
                /// January;Month name;
                /// </summary>
                public const string January = "Language.Month.Long.January";

                /// <summary>
                /// July;Month name;
                /// </summary>
                public const string July = "Language.Month.Long.July";

                /// <summary>
                /// June;Month name;
                /// </summary>
                public const string June = "Language.Month.Long.June";

                /// <summary>
                /// March;Month name;
                /// </summary>
                public const string March = "Language.Month.Long.March";

                /// <summary>
                /// May;Month name;
                /// </summary>
                public const string May = "Language.Month.Long.May";

                /// <summary>
                /// November;Month name;
                /// </summary>
                public const string November = "Language.Month.Long.November";

                /// <summary>
                /// October;Month name;
                /// </summary>
                public const string October = "Language.Month.Long.October";

                /// <summary>
                /// September;Month name;
                /// </summary>
                public const string September = "Language.Month.Long.September";
            }

            /// <summary>
            /// Short month keys, under the prefix "Language.Month.Short.". Long and Short share
            /// member names, so a call must name the class, for example Month.Short.May rather than
            /// Month.Long.May. Otherwise it gets the other form of the text.
            /// </summary>
            public static class Short
            {
                //---------------------------------------------------------------
                // Keys
                //---------------------------------------------------------------

                /// <summary>
                /// Apr;Shortened form of 'April';
                /// </summary>
                public const string April = "Language.Month.Short.April";

                /// <summary>
                /// Aug;Shortened form of 'August';
                /// </summary>
                public const string August = "Language.Month.Short.August";

                /// <summary>
                /// Dec;Shortened form of 'December';
                /// </summary>
                public const string December = "Language.Month.Short.December";

                /// <summary>
                /// Feb;Shortened form of 'February';
                /// </summary>
                public const string February = "Language.Month.Short.February";

                /// <summary>
                /// Jan;Shortened form of 'January';
                /// </summary>
                public const string January = "Language.Month.Short.January";

                /// <summary>
                /// Jul;Shortened form of 'July';
                /// </summary>
                public const string July = "Language.Month.Short.July";

                /// <summary>
                /// Jun;Shortened form of 'June';
                /// </summary>
                public const string June = "Language.Month.Short.June";

                /// <summary>
                /// Mar;Shortened form of 'March';
                /// </summary>
                public const string March = "Language.Month.Short.March";

                /// <summary>
                /// May;Shortened form of 'May';
                /// </summary>
                public const string May = "Language.Month.Short.May";

                /// <summary>
                /// Nov;Shortened form of 'November';
                /// </summary>
                public const string November = "Language.Month.Short.November";

                /// <summary>
                /// Oct;Shortened form of 'October';
                /// </summary>
                public const string October = "Language.Month.Short.October";

                /// <summary>
                /// Sep;Shortened form of 'September';
                /// </summary>
                public const string September = "Language.Month.Short.September";
            }
        }
    }
}
