/*
 * Fills a job offer from a job, a person, or a person submission level. Each method overwrites
 * only the offer properties it names. CopyFromJob and CopyFromPerson write disjoint sets of
 * properties, so they can be combined in either order. CopyFromSubmissionLevelForPromotion writes
 * every property those two set, except that the company permission group and status colour come
 * from the submission level instead, and it adds contact, reminder, source and supplier details.
 * Calling it after the others therefore replaces their values.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;

namespace Ixledor.Dramevio.Helpers
{
    public static class JobOfferHelper
    {
        /// <summary>
        /// The job's permission group is stored as the offer's company permission group; the
        /// offer's own RecordImagePermissionGroup is left for the person to supply.
        /// </summary>
        public static void CopyFromJob(IJobOffer jobOffer, IJob job)
        {
            jobOffer.JobId = job.Id;
            jobOffer.CompanyName = job.CompanyName;
            jobOffer.JobTitle = job.JobTitle;
            jobOffer.CompanyRecordImagePermissionGroup = job.RecordImagePermissionGroup;
        }

        /// <summary>
        /// The person's permission group and status colour go into the offer's own fields, not the
        /// company or contact variants.
        /// </summary>
        public static void CopyFromPerson(IJobOffer jobOffer, IPerson person)
        {
            jobOffer.PersonId = person.Id;
            jobOffer.PersonTitle = person.Title;
            jobOffer.PersonFirstName = person.FirstName;
            jobOffer.PersonMiddleName = person.MiddleName;
            jobOffer.PersonLastName = person.LastName;
            jobOffer.RecordImagePermissionGroup = person.RecordImagePermissionGroup;
            jobOffer.StatusColour = person.StatusColour;
        }

        /// <summary>
        /// Takes every value from the single submission level, so a null submissionLevel throws on
        /// the first property read. The company name and job title come from the submission level
        /// too, not from a job record.
        /// </summary>
        public static void CopyFromSubmissionLevelForPromotion(IJobOffer jobOffer, IPersonSubmissionLevel submissionLevel)
        {
            //person
            jobOffer.PersonId = submissionLevel.PersonId;
            jobOffer.PersonTitle = submissionLevel.PersonTitle;
            jobOffer.PersonFirstName = submissionLevel.PersonFirstName;
            jobOffer.PersonMiddleName = submissionLevel.PersonMiddleName;
            jobOffer.PersonLastName = submissionLevel.PersonLastName;
            jobOffer.RecordImagePermissionGroup = submissionLevel.RecordImagePermissionGroup;
            jobOffer.CompanyRecordImagePermissionGroup = submissionLevel.CompanyRecordImagePermissionGroup;
            jobOffer.ContactRecordImagePermissionGroup = submissionLevel.ContactRecordImagePermissionGroup;
            jobOffer.StatusColour = submissionLevel.StatusColour;
            jobOffer.CompanyStatusColour = submissionLevel.CompanyStatusColour;
            jobOffer.ContactStatusColour = submissionLevel.ContactStatusColour;
            jobOffer.ReminderId = submissionLevel.ReminderId;
            jobOffer.ReminderDateTime = submissionLevel.ReminderDateTime;
            //source
            jobOffer.RecordSourceId = submissionLevel.RecordSourceId;
            jobOffer.SourceName1 = submissionLevel.SourceName1;
            jobOffer.SourceName2 = submissionLevel.SourceName2;
            jobOffer.SourceRecordId = submissionLevel.SourceRecordId;
            jobOffer.SourceTableId = submissionLevel.SourceTableId;
            //supplied
            jobOffer.SuppliedByTableId = submissionLevel.SuppliedByTableId;
            jobOffer.SuppliedByRecordId = submissionLevel.SuppliedByRecordId;
            jobOffer.SuppliedDateTime = submissionLevel.SuppliedDateTime;
            jobOffer.SuppliedByPersonLastName = submissionLevel.SuppliedByPersonLastName;
            jobOffer.SuppliedByPersonFirstName = submissionLevel.SuppliedByPersonFirstName;
            jobOffer.SuppliedByCompanyName = submissionLevel.SuppliedByCompanyName;
            //job & company
            jobOffer.JobId = submissionLevel.JobId;
            jobOffer.JobTitle = submissionLevel.JobTitle;
            jobOffer.CompanyName = submissionLevel.CompanyName;
        }
    }
}
