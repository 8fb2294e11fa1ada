/*
 * Links a job to an agency company, with an optional agency contact, a tier level, notes, a raw
 * byte status and nullable initiated and rejected times. No rule for Status or TierLevel is
 * applied here.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class JobAgencyCompanyLinkDto : CommonDataTransferObject, IJobAgencyCompanyLinkDto
    {
        public int JobId { get; set; }

        public int AgencyCompanyId { get; set; }

        public int? AgencyCompanyContactId { get; set; }

        public int TierLevel { get; set; }

        public string Notes { get; set; }

        public byte Status { get; set; }

        public DateTime? InitiatedDateTime { get; set; }

        public DateTime? RejectedDateTime { get; set; }
    }
}
