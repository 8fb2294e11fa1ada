using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IJobAgencyCompanyLink : ICommonBusinessObject
    {
            int JobId { get; set; }
        int AgencyCompanyId { get; set; }
        int? AgencyCompanyContactId { get; set; }
        int TierLevel { get; set; }
        string Notes { get; set; }
        JobAgencyLinkStatus Status { get; set; }
        DateTime? InitiatedDateTime { get; set; }
        DateTime? RejectedDateTime { get; set; }
}
}
