/*
 * Enforces the validation rules for a person submission before it is saved. Field-level rules are
 * registered in the constructor. ValidateGroup then runs cross-field checks: job and contact
 * presence by record type, a duplicate lookup through the manager, and a future-date check. Each
 * failed check adds a message where one applies and clears the result, but checking continues, so
 * one pass can report several errors.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Jobs;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Validates candidate submissions: marketing records carry a contact and no job, other records
    /// need a job, and no two records share a person, job and record type.
    /// </summary>
    public class PersonSubmissionValidator : BaseDataValidator<IPersonSubmission>
    {
        public PersonSubmissionValidator(IPersonSubmissionManager manager)
            : base(manager)
        {
            Add(new RequiredValidator("PersonId"));
            // OriginalRecordType must equal the enum's default (zero) value.
            Add(new EqualsValidator("OriginalRecordType", default(PersonSubmissionLevelRecordType)));
        }

        protected override bool ValidateGroup(IPersonSubmission item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            var retVal = true;

            if (item.RecordType == PersonSubmissionLevelRecordType.Marketing)
            {
                if (item.JobId != null)
                {
                    AddCustomExceptionMessage("JobId", ValidationType.ChildExists);
                    retVal = false;
                }

                if (item.CompanyContactId == null)
                {
                    AddCustomExceptionMessage("CompanyContactId", ValidationType.ChildExists);
                    retVal = false;
                }
            }
            else
            {
                // A JobId of 0 counts as missing, the same as null.
                if (item.JobId == null || (item.JobId.HasValue && item.JobId.Value == 0))
                {
                    AddCustomExceptionMessage("JobId", ValidationType.ChildExists);
                    retVal = false;
                }
            }

            // The lookup always runs, even after earlier failures; a null JobId is passed as 0.
            // For example, a marketing record with no job is matched against other records for the
            // same person with job 0.
            IPersonSubmission duplicate = ((IPersonSubmissionManager)Manager).ItemByPersonJobAndSubmissionLevel(item.PersonId, item.JobId.GetValueOrDefault(), item.RecordType);

            // Skipping a match with the same Id lets an existing record be re-saved without being
            // flagged as its own duplicate.
            if (duplicate != null && duplicate.Id != item.Id)
            {
                AddCustomExceptionMessage("RecordType", ValidationType.AvoidCreatingDuplicates);

                // Records on the base validator that this failure is a duplicate, separately from
                // the general false result.
                IsCreatingDuplicate = true;

                retVal = false;
            }


            if(item.RespondedDateTime.HasValue)
            {
                // Only the calendar date is compared, so a time later today passes. Any later date
                // fails the group without adding a custom message.
                if (item.RespondedDateTime.Value.Date > DateTime.Today)
                {
                    retVal = false;
                }
            }
            

            return retVal;
        }
    }
}
