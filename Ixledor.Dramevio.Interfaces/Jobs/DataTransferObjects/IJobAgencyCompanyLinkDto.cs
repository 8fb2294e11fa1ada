using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IJobAgencyCompanyLinkDto : ICommonDataTransferObject
    {
            int JobId { get; set; }
        int AgencyCompanyId { get; set; }
        int? AgencyCompanyContactId { get; set; }
        /// <summary>
        /// The agency's tier for this job.
        /// </summary>
        int TierLevel { get; set; }
        string Notes { get; set; }
        /// <summary>
        /// The link status stored as a byte code.
        /// </summary>
        byte Status { get; set; }
        /// <summary>
        /// Dates the link was initiated and rejected. Each stays null until that event happens.
        /// </summary>
        DateTime? InitiatedDateTime { get; set; }
        DateTime? RejectedDateTime { get; set; }
}
}
