using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IUserDataManagementSelectDto : ICommonDataTransferObject
    {
            int ApplicantGroupCount { get; set; }
        int CompanyGroupCount { get; set; }
        int CompanyContactGroupCount { get; set; }
        int JobGroupCount { get; set; }
        int PlacementGroupCount { get; set; }
        /// <summary>
        /// Lead to ScheduledCall counts cover activity items rather than groups or ownership.
        /// </summary>
        int LeadCount { get; set; }
        int AppointmentCount { get; set; }
        int ScheduledCallCount { get; set; }
        int ApplicantFaoCount { get; set; }
        /// <summary>
        /// The Owner counts are per record type and are not summed here.
        /// </summary>
        int ApplicantOwnerCount { get; set; }
        int CompanyOwnerCount { get; set; }
        int ContactOwnerCount { get; set; }
        int JobOwnerCount { get; set; }
        int PlacementOwnerCount { get; set; }
        int TaskCount { get; set; }
        int ReferenceFollowUpCount { get; set; }
        int SavedSearchCount { get; set; }
        int ApplicantScanCount { get; set; }
        int EmailTemplateCount { get; set; }
        int LetterTemplateCount { get; set; }
        int JobDescriptionTemplateCount { get; set; }
}
}
