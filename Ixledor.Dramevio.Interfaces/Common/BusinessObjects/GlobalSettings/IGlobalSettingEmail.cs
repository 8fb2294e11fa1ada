using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Comments;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings
{
    public interface IGlobalSettingEmail : IBasePropertyChangedObject
    {
            int AttachSentReceivedEmailsThreshold { get; set; }
        /// <summary>
        /// These setters compare before assigning so that only real changes notify bound views.
        /// </summary>
        bool AttachSentReceivedEmails { get; set; }
        bool? IsAutoEmailCommentEnabled { get; set; }
        EmailCommentOption AutoEmailCommentOption { get; set; }
        string[] DomainMatchExclusions { get; set; }
        bool IsTermsAttachedWhenEmailingCompany { get; set; }
        bool IsTermsAttachedWhenEmailingContact { get; set; }
        bool IsTermsAttachedWhenEmailingApplicant { get; set; }
        bool IsTermsAttachedWhenEmailingSubmission { get; set; }
        bool IsTermsAttachedWhenEmailingInterview { get; set; }
        bool IsTermsAttachedWhenEmailingJobOffer { get; set; }
        bool IsTermsAttachedWhenEmailingPlacement { get; set; }
        bool IsTermsAttachedWhenEmailingJob { get; set; }
}
}
