/*
 * Holds per-person data for a submission check: name parts, shortlist permission, exclusion status
 * and counts, an image, a status colour and the source table and record. Unlike the other DTOs in
 * these files, the class does not derive from CommonDataTransferObject and only implements
 * ISubmissionCheckDataSelectDto, so it lacks whatever that base supplies.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public partial class SubmissionCheckDataSelectDto : ISubmissionCheckDataSelectDto
    {
        public int PersonId { get; set; }

        public string Title { get; set; }

        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public string LastName { get; set; }

        public bool AllowShortList { get; set; }

        public byte RecruitmentExclusionStatus { get; set; }

        /// <summary>
        /// LenientExclusionCount, StrictExclusionCount and PersonSubmissionLevelCount are plain
        /// ints that default to 0; no decision is computed from them here.
        /// </summary>
        public int LenientExclusionCount { get; set; }

        public int StrictExclusionCount { get; set; }

        public int PersonSubmissionLevelCount { get; set; }

        public Nullable<System.DateTime> ImageDateTime { get; set; }

        public Nullable<int> ImageDocumentFileId { get; set; }

        public Nullable<int> ImageDocumentId { get; set; }

        public Nullable<int> ImageRecordId { get; set; }

        public Nullable<int> ImageTableId { get; set; }

        public Nullable<int> ImagePermissionGroupId { get; set; }

        /// <summary>
        /// ExclusionData is a plain string whose format is not defined by this class.
        /// </summary>
        public string ExclusionData { get; set; }

        public Nullable<int> StatusColour { get; set; }

        public int SourceRecordId { get; set; }

        public int TableId { get; set; }
    }
}
