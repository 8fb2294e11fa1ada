using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.BusinessObjects
{
    public interface IAgencyApplicantRecordLink : ICommonBusinessObject
    {
        int AgencyCompanyId { get; set; }
        int PersonId { get; set; }
        int? JobId { get; set; }
        /// <summary>
        /// ReceivedDate is non-nullable, while ReleasedDate is null until a release is recorded.
        /// </summary>
        DateTime ReceivedDate { get; set; }
        DateTime? ReleasedDate { get; set; }
        int? StatusListItemId { get; set; }
        int? JobFunctionListItemId { get; set; }
        string Notes { get; set; }
        int? SuppliedCompanyContactId { get; set; }
        int? AgencyTierDetailId { get; set; }
        AgencyApplicantLinkStatus Status { get; set; }
    }
}
