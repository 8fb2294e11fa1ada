/*
 * Static helpers for person submission levels. They copy data onto a promoted level, copy
 * responder details between submissions, build small person and job records from a level, and
 * compare or order levels. Comparison and ordering both rank types through
 * DramevioEnumConverter.GetSubmissionComparisonLevelValue, so the rank of each type is set there,
 * not here.
 */
using System.Linq;
using System.Collections.Generic;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Helpers;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.BusinessObjects;

namespace Ixledor.Dramevio.Helpers
{
    public static class PersonSubmissionLevelHelper
    {
        /// <summary>
        /// Overwrites the target with the source's person, permission group, status colour,
        /// reminder, source, supplied-by and job fields; any member not assigned here keeps the
        /// target's own value. The argument order is target then source, the reverse of
        /// AssignRespondedUserFromSubmission.
        /// </summary>
        public static void CopyForSubmissionPromotion(IPersonSubmissionLevel targetLevel, IPersonSubmissionLevel sourceLevel)
        {
            targetLevel.PersonId = sourceLevel.PersonId;
            targetLevel.PersonTitle = sourceLevel.PersonTitle;
            targetLevel.PersonFirstName = sourceLevel.PersonFirstName;
            targetLevel.PersonMiddleName = sourceLevel.PersonMiddleName;
            targetLevel.PersonLastName = sourceLevel.PersonLastName;
            targetLevel.RecordImagePermissionGroup = sourceLevel.RecordImagePermissionGroup;
            targetLevel.CompanyRecordImagePermissionGroup = sourceLevel.CompanyRecordImagePermissionGroup;
            targetLevel.ContactRecordImagePermissionGroup = sourceLevel.ContactRecordImagePermissionGroup;
            targetLevel.StatusColour = sourceLevel.StatusColour;
            targetLevel.CompanyStatusColour = sourceLevel.CompanyStatusColour;
            targetLevel.ContactStatusColour = sourceLevel.ContactStatusColour;

            targetLevel.ReminderId = sourceLevel.ReminderId;
            targetLevel.ReminderDateTime = sourceLevel.ReminderDateTime;
            targetLevel.RecordSourceId = sourceLevel.RecordSourceId;
            targetLevel.SourceName1 = sourceLevel.SourceName1;
            targetLevel.SourceName2 = sourceLevel.SourceName2;
            targetLevel.SourceRecordId = sourceLevel.SourceRecordId;
            targetLevel.SourceTableId = sourceLevel.SourceTableId;
            targetLevel.SuppliedByTableId = sourceLevel.SuppliedByTableId;
            targetLevel.SuppliedByRecordId = sourceLevel.SuppliedByRecordId;
            targetLevel.SuppliedDateTime = sourceLevel.SuppliedDateTime;
            targetLevel.SuppliedByPersonLastName = sourceLevel.SuppliedByPersonLastName;
            targetLevel.SuppliedByPersonFirstName = sourceLevel.SuppliedByPersonFirstName;
            targetLevel.SuppliedByCompanyName = sourceLevel.SuppliedByCompanyName;

            targetLevel.JobId = sourceLevel.JobId;
            targetLevel.JobTitle = sourceLevel.JobTitle;
            targetLevel.CompanyName = sourceLevel.CompanyName;

            return;
        }

        /// <summary>
        /// Copies the responded date, user id and user name parts from source to target, so the
        /// target shows the same responder; its other fields are left untouched.
        /// </summary>
        public static void AssignRespondedUserFromSubmission(IPersonSubmissionShared sourceSubmission, IPersonSubmissionShared targetSubmission)
        {
            targetSubmission.RespondedDateTime = sourceSubmission.RespondedDateTime;
            targetSubmission.RespondedUserFirstName = sourceSubmission.RespondedUserFirstName;
            targetSubmission.RespondedUserLastName = sourceSubmission.RespondedUserLastName;
            targetSubmission.RespondedUserId = sourceSubmission.RespondedUserId;

            return;
        }

        /// <summary>
        /// Builds a new Person directly rather than through IoC, filling only the level's person
        /// id, name parts and record image permission group; all other Person members keep their
        /// defaults.
        /// </summary>
        public static Dramevio.Interfaces.Common.BusinessObjects.IPerson GetPersonRecord(IPersonSubmissionLevel item)
        {
            return new BusinessObjects.Person()
            {
                Id = item.PersonId,
                Title = item.PersonTitle,
                FirstName = item.PersonFirstName,
                MiddleName = item.PersonMiddleName,
                LastName = item.PersonLastName,
                RecordImagePermissionGroup = item.RecordImagePermissionGroup
            };
        }

        /// <summary>
        /// Resolves an IJob from the IoC container and fills only the id, title, company name and
        /// permission group from the level.
        /// </summary>
        public static IJob GetJobRecord(IPersonSubmissionLevel item)
        {
            var job = IoC.Resolve<IJob>();

            // A level with no JobId produces a job whose Id is 0.
            job.Id = item.JobId.GetValueOrDefault();
            job.JobTitle = item.JobTitle;
            job.CompanyName = item.CompanyName;
            // The job takes the company's record image permission group from the level, not the
            // person's.
            job.RecordImagePermissionGroup = item.CompanyRecordImagePermissionGroup;

            return job;
        }

        /// <summary>
        /// Uses a strict comparison of the converter's rank values: two types with equal rank give
        /// false, as does a source ranked above the target.
        /// </summary>
        public static bool IsLevelLowerThan(PersonSubmissionLevelRecordType sourceLevel, PersonSubmissionLevelRecordType targetLevel)
        {
            return (DramevioEnumConverter.GetSubmissionComparisonLevelValue(sourceLevel) < DramevioEnumConverter.GetSubmissionComparisonLevelValue(targetLevel));
        }

        /// <summary>
        /// Maps each of the eight submission and search agreement status list item types to its
        /// matching submission level type.
        /// </summary>
        public static PersonSubmissionLevelRecordType ConvertListItemStatusRecordTypeToSubmissionLevel(DramevioListItemRecordType listItemRecordType)
        {
            switch (listItemRecordType)
            {
                case DramevioListItemRecordType.CandidateSubmissionStatus:
                    return PersonSubmissionLevelRecordType.CandidateSubmission;
                case DramevioListItemRecordType.ApplicantSubmissionStatus:
                    return PersonSubmissionLevelRecordType.ApplicantSubmission;
                case DramevioListItemRecordType.CommercialApplicantSubmissionStatus:
                    return PersonSubmissionLevelRecordType.CommercialSubmission;
                case DramevioListItemRecordType.ContactSubmissionStatus:
                    return PersonSubmissionLevelRecordType.ContactSubmission;
                case DramevioListItemRecordType.PublicSubmissionStatus:
                    return PersonSubmissionLevelRecordType.PublicSubmission;
                case DramevioListItemRecordType.SearchAgreementStatus:
                    return PersonSubmissionLevelRecordType.SearchAgreement;
                case DramevioListItemRecordType.CommercialSearchAgreementStatus:
                    return PersonSubmissionLevelRecordType.CommercialSearchAgreement;
                case DramevioListItemRecordType.ContactSearchAgreementStatus:
                    return PersonSubmissionLevelRecordType.ContactSearchAgreement;
                // Any other list item type maps to None, so it is ranked wherever None's
                // comparison value places it.
                default:
                    return PersonSubmissionLevelRecordType.None;
            }
        }

        /// <summary>
        /// Returns a new list and leaves the input list in its original order. A null argument
        /// makes OrderBy throw ArgumentNullException.
        /// </summary>
        public static List<IListItem> GetListItemsOrderedBySubmissionLevel(List<IListItem> submissionStatusListItems)
        {
            // Sorts by the rank of the mapped submission level, then by Name within equal ranks.
            // For example, two candidate submission status items sort by name, and every unmapped
            // item ranks as None.
            return submissionStatusListItems.OrderBy(obj => DramevioEnumConverter.GetSubmissionComparisonLevelValue(ConvertListItemStatusRecordTypeToSubmissionLevel(obj.RecordType)))
                .ThenBy(obj => obj.Name)
                .ToList();
        }
    }
}
