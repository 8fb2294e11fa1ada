/*
 * Names the kinds of warning that can be raised about a submission, covering scheduling,
 * placement, exclusion, compliance and job-state conflicts.
 */
namespace Ixledor.Dramevio.Enums
{
    using System;

    [Serializable]
    public enum SubmissionWarningType
    {
        /// <summary>
        /// Values are implicit, starting at zero here and rising by one per member, so inserting or
        /// reordering members changes the number of every member after it.
        /// </summary>
        InterviewScheduled,
        PlacementInRebate,
        PlacementInGracePeriod,
        PreviouslyWorkedAtCompany,
        OfferPending,
        ExcludedFromRecruitment,
        CountryMismatch,
        CvDeadlineExpired,
        CvSendLimitReached,
        SectorMismatch,
        WorkTypeMismatch,
        IsArchived,
        IsMarkedForDeletion,
        JobIsClosed,
        SoftExclusion,
        HardExclusion,
        NoCvDocumentsAvailable,
        ComplianceLevelPrevention,
        ComplianceLevelCaution,
        IsRetainedPlacementFilled,
        QuickNoteWarning
    }
}
