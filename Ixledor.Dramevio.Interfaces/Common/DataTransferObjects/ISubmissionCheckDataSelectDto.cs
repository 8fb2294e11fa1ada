using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ISubmissionCheckDataSelectDto
    {
            /// <summary>
        /// Not derived from CommonDataTransferObject, unlike its neighbours, so it lacks any
        /// members that base supplies.
        /// </summary>
        int PersonId { get; set; }
        string Title { get; set; }
        string FirstName { get; set; }
        string MiddleName { get; set; }
        string LastName { get; set; }
        /// <summary>
        /// ExclusionData is an opaque string alongside the counts.
        /// </summary>
        string ExclusionData { get; set; }
        bool AllowShortList { get; set; }
        /// <summary>
        /// Lenient and strict exclusion counts are kept apart so callers can weigh them
        /// differently.
        /// </summary>
        int LenientExclusionCount { get; set; }
        int StrictExclusionCount { get; set; }
        int PersonSubmissionLevelCount { get; set; }
        byte RecruitmentExclusionStatus { get; set; }
        int? StatusColour { get; set; }
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
}
}
