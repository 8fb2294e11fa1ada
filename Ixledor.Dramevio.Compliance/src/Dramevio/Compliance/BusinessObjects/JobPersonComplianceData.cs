using System;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Compliance;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.Compliance.BusinessObjects
{
    /// <summary>
    /// Holds an object containing overview data for a person compliance on a job
    /// </summary>
    public class JobPersonComplianceData
    {
        /// <summary>
        /// Gets or sets the person id
        /// </summary>
        public int PersonId { get; set; }
        /// <summary>
        /// Gets or sets the job id
        /// </summary>
        public int JobId { get; set; }
        /// <summary>
        /// Gets or sets the placement id
        /// </summary>
        public int? PlacementId { get; set; }
        /// <summary>
        /// Gets or sets the person first name
        /// </summary>
        public string FirstName { get; set; }
        /// <summary>
        /// Gets or sets the compliance request person last name
        /// </summary>
        public string LastName { get; set; }
        /// <summary>
        /// Gets or sets the job compliance person job title
        /// </summary>
        public string JobTitle { get; set; }
        /// <summary>
        /// Gets or sets the compliance person compliant item count
        /// </summary>
        public int CompliantItemCount { get; set; }
        /// <summary>
        /// Gets or sets the compliance person requires verification count
        /// </summary>
        public int RequiresVerificationCount { get; set; }
        /// <summary>
        /// Gets or sets the compliance person compliant partial itme count
        /// </summary>
        public int CompliantPartialItemCount { get; set; }
        /// <summary>
        /// Gets or sets the compliance person compliant non item count
        /// </summary>
        public int CompliantNonItemCount { get; set; }
        /// <summary>
        /// Gets or sets the compliance person compliant missing item count
        /// </summary>
        public int CompliantMissingItemCount { get; set; }
        /// <summary>
        /// Gets or sets the max compliance layer level
        /// </summary>
        public CompliantLevel MaxComplianceLevel { get; set; }
        /// <summary>
        /// Gets or sets the person submission level
        /// </summary>
        public PersonSubmissionLevelRecordType SubmissionLevel { get; set; }
        /// <summary>
        /// Gets or sets the person status colour index
        /// </summary>
        public int? PersonStatusColour { get; set; }
        /// <summary>
        /// Gets or sets the compliance person record image
        /// </summary>
        public RecordImage RecordImage { get; set; }
        /// <summary>
        /// Gets or sets the record type work type
        /// </summary>
        public WorkType WorkType { get; set; }
        /// <summary>
        /// Gets or sets the start date of the placement
        /// </summary>
        public DateTime StartDate { get; set; }
        /// <summary>
        /// Gets or sets the end date of the placement
        /// </summary>
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// Gets or sets the working for contacts first name
        /// </summary>
        public string WorkingForContactFirstName { get; set; }
        /// <summary>
        /// Gets or sets the working for contacts last name
        /// </summary>
        public string WorkingForContactLastName { get; set; }
        /// <summary>
        /// Gets the names of the person
        /// </summary>
        public string Name
        {
            // Name, WorkingForContactName and Initials are all derived through PersonNameHelper on
            // each read, never stored.
            get { return PersonNameHelper.FullName(FirstName, LastName); }
        }
        /// <summary>
        /// Gets the working for contacts name
        /// </summary>
        public string WorkingForContactName
        {
            get { return PersonNameHelper.FullName(WorkingForContactFirstName, WorkingForContactLastName); }
        }
        /// <summary>
        /// Gets names initials
        /// </summary>
        public string Initials
        {
            get { return PersonNameHelper.Initials(this.FirstName, this.LastName); }
        }
        /// <summary>
        /// Gets a value indicating whether this is fully compliant
        /// </summary>
        public bool IsFullyCompliant
        {
            // CompliantItemCount is not consulted, so a row with every other count at zero,
            // including one with no items, reads as fully compliant. Any item needing verification
            // blocks both this and IsPartiallyCompliant.
            get { return (this.CompliantMissingItemCount == 0) && (this.CompliantNonItemCount == 0) &&
                        (this.CompliantPartialItemCount == 0) && (this.RequiresVerificationCount == 0); }
        }

        public bool IsPartiallyCompliant
        {
            // Same zero checks as IsFullyCompliant but needs at least one partial item, so the two
            // are never true together. Example: missing 0, non-compliant 0, partial 2 and
            // verification 0 gives partial. Adding one missing item gives neither.
            get { return (this.CompliantMissingItemCount == 0) && (this.CompliantNonItemCount == 0) &&
                                    (this.CompliantPartialItemCount > 0) && (this.RequiresVerificationCount == 0); }
        }
    }
}
