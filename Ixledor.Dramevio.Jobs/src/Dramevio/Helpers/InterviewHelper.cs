/*
 * Copies denormalised job, person and source details onto an interview so it can show them without
 * loading the related records. Each static method only writes interview fields, so the methods
 * share no state. CopyFromJob and CopyFromPerson each fill one side and can be combined.
 * CopyFromSubmissionLevelForPromotion fills both sides at once, plus supplier, source and
 * company/contact fields. When methods are called in sequence, any overlapping field such as JobId
 * or StatusColour keeps the value from the last call.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.Helpers
{
    /// <summary>
    /// Neither argument is null-checked, so a null interview or source throws
    /// NullReferenceException on the first assignment.
    /// </summary>
    public static class InterviewHelper
    {
        /// <summary>
        /// Writes only the job-side fields and leaves person, contact and source fields untouched.
        /// </summary>
        public static void CopyFromJob(IInterview interview, IJob job)
        {
            interview.JobId = job.Id;
            interview.CompanyName = job.CompanyName;
            interview.JobTitle = job.JobTitle;
            // The job's permission group goes to the company-level field, not to the interview's
            // own RecordImagePermissionGroup, which the person side sets.
            interview.CompanyRecordImagePermissionGroup = job.RecordImagePermissionGroup;
        }

        /// <summary>
        /// Writes only the person-side fields, including the interview's own
        /// RecordImagePermissionGroup and StatusColour.
        /// </summary>
        public static void CopyFromPerson(IInterview interview, IPerson person)
        {
            interview.PersonId = person.Id;
            interview.PersonTitle = person.Title;
            interview.PersonFirstName = person.FirstName;
            interview.PersonMiddleName = person.MiddleName;
            interview.PersonLastName = person.LastName;
            interview.RecordImagePermissionGroup = person.RecordImagePermissionGroup;
            interview.StatusColour = person.StatusColour;
        }

        /// <summary>
        /// Takes person and job identity from the submission level's flattened fields rather than
        /// from full person or job objects, so one call fills both sides.
        /// </summary>
        public static void CopyFromSubmissionLevelForPromotion(IInterview interview, IPersonSubmissionLevel submissionLevel)
        {
            interview.PersonId = submissionLevel.PersonId;
            interview.PersonTitle = submissionLevel.PersonTitle;
            interview.PersonFirstName = submissionLevel.PersonFirstName;
            interview.PersonMiddleName =submissionLevel.PersonMiddleName;
            interview.PersonLastName = submissionLevel.PersonLastName;
            interview.RecordImagePermissionGroup = submissionLevel.RecordImagePermissionGroup;

            interview.CompanyRecordImagePermissionGroup = submissionLevel.CompanyRecordImagePermissionGroup;
            interview.ContactRecordImagePermissionGroup = submissionLevel.ContactRecordImagePermissionGroup;

            interview.StatusColour = submissionLevel.StatusColour;
            interview.CompanyStatusColour = submissionLevel.CompanyStatusColour;
            interview.ContactStatusColour = submissionLevel.ContactStatusColour;

            // The source and supplier fields are only set here, so interviews built through
            // CopyFromJob and CopyFromPerson leave them as they were.
            interview.RecordSourceId = submissionLevel.RecordSourceId;
            interview.SourceName1 = submissionLevel.SourceName1;
            interview.SourceName2 = submissionLevel.SourceName2;
            interview.SourceRecordId = submissionLevel.SourceRecordId;
            interview.SourceTableId = submissionLevel.SourceTableId;
            interview.SuppliedByTableId = submissionLevel.SuppliedByTableId;
            interview.SuppliedByRecordId = submissionLevel.SuppliedByRecordId;
            interview.SuppliedDateTime = submissionLevel.SuppliedDateTime;
            interview.SuppliedByPersonLastName = submissionLevel.SuppliedByPersonLastName;
            interview.SuppliedByPersonFirstName = submissionLevel.SuppliedByPersonFirstName;
            interview.SuppliedByCompanyName = submissionLevel.SuppliedByCompanyName;

            // JobId is copied as the submission level holds it; nothing here checks that it is
            // set.
            interview.JobId = submissionLevel.JobId;
            interview.JobTitle = submissionLevel.JobTitle;
            interview.CompanyName = submissionLevel.CompanyName;
        }
    }
}
