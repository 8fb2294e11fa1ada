/*
 * Describes one level of a person's submission, such as a CV submission or a later stage, on top
 * of the shared submission fields. Besides the stored values it gives derived text for display:
 * the submitting and supplying users' names and the recipients as one name, a count or a
 * comma-separated list. It reports its own RecordType as its submission level, and when job
 * properties are assigned it adds the working-for contact before the base class copies the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class PersonSubmissionLevel : PersonSubmissionShared, IPersonSubmissionLevel
    {
        public PersonSubmissionLevelRecordType RecordType { get; set; }
        public DateTime? LatestInterviewDateTime { get; set; }
        public PersonSubmissionLevelRecordType OriginalRecordType { get; set; }
        public int? CvMarketingEventId { get; set; }
        public string CvMarketingEventName { get; set; }
        public List<IPersonSubmissionLevel> SubmissionLevels { get; set; }
        public string MarketedJobTitle { get; set; }
        public string MarketedCompanyName { get; set; }
        public string SubmittedByUserFirstName { get; set; }
        public string SubmittedByUserLastName { get; set; }
        public string SubmittedUsersName
        {
            get { return PersonNameHelper.FullName(SubmittedByUserFirstName, SubmittedByUserLastName); }
        }

        public int? AssociatedRecordId { get; set; }

        /// <summary>
        /// The level reported to shared code is this record's own RecordType.
        /// </summary>
        public override PersonSubmissionLevelRecordType ThisSubmissionLevel => RecordType;

        public List<IPerson> Recipients { get; set; }

        public SubmissionPostingStatus PostingStatus { get; set; }
        public PersonSubmissionLevelMethod SendMethod { get; set; }
        public List<IDocument> PostedDocuments { get; set; }

        /// <summary>
        /// Takes the first posted document, so it is the latest only when PostedDocuments is filled
        /// newest first; a null or empty list gives null.
        /// </summary>
        public IDocument LatestDocument => PostedDocuments?.FirstOrDefault();
        public bool NotificationChanged { get; set; }
        public string SuppliedByUserName
        {
            get { return PersonNameHelper.FullName(SuppliedByPersonFirstName, SuppliedByPersonLastName); }
        }
        /// <summary>
        /// True when this level's Id equals the CurrentPersonSubmissionLevelId it holds.
        /// </summary>
        public bool IsCurrent
        {
            get { return CurrentPersonSubmissionLevelId == Id; }
        }

        /// <summary>
        /// Gives a name only when there is exactly one recipient; none, several or a null list give
        /// null, and RecipientNumber or RecipientList can be used instead.
        /// </summary>
        public string RecipientName
        {
            get
            {
                if (Recipients?.Count == 1)
                {
                    return PersonNameHelper.FullName(Recipients[0].FirstName, Recipients[0].LastName);
                }
                return null;
            }
        }
        public int RecipientNumber
        {
            get { return Recipients?.Count ?? 0; }
        }
        /// <summary>
        /// Joins the full names with ", ", for example "Ann Lee, Tom Fox". An empty Recipients list
        /// returns null rather than an empty string, because the string starts as null and is never
        /// added to.
        /// </summary>
        public string RecipientList
        {
            get
            {
                if (Recipients != null)
                {
                    string recipients = null;

                    foreach (IPerson person in Recipients)
                    {
                        if (!string.IsNullOrEmpty(recipients))
                        {
                            recipients += ", ";
                        }
                        recipients += PersonNameHelper.FullName(person.FirstName, person.LastName);
                    }

                    return recipients;
                }

                return null;
            }
        }

        /// <summary>
        /// Sets WorkingForCompanyContactId on the job first, then lets the base class assign the
        /// remaining job properties.
        /// </summary>
        public override void AssignJobProperties(IJob job)
        {
            job.WorkingForCompanyContactId = WorkingForCompanyContactId;
            base.AssignJobProperties(job);
        }
    }
}
