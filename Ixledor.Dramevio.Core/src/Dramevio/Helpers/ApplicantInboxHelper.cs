/*
 * Builds the notification text for an applicant inbox item by formatting a localised template with
 * a localised label for the kind of item.
 */
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;

namespace Ixledor.Dramevio.Helpers
{
    public static class ApplicantInboxHelper
    {
        public static string GetNotificationMessage(IApplicantInbox item)
        {
            var inboxType = GetInboxType(item);

            return string.Format(LangManager.FindLanguage("Language.SingleLine.ApplicantInboxNotification"), inboxType);
        }

        private static string GetInboxType(IApplicantInbox item)
        {
            // A job application takes precedence. Otherwise a non-null InboundPersonId selects the
            // update label and a null one the registration label.
            if (item.ApplyToJobs)
            {
                return LangManager.FindLanguage("Language.SingleLine.Job_Application");
            }

            return item.InboundPersonId != null ? LangManager.FindLanguage("Language.SingleLine.Applicant_Update") : LangManager.FindLanguage("Language.SingleLine.Applicant_Registration");
        }
       
        
    }
}
