using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface IAgencyTierDetailDto : ICommonDataTransferObject
    {
        int AgencyCompanyId { get; set; }
        byte TierLevel { get; set; }
        /// <summary>
        /// Both dates are nullable, so a tier may have an open start or an open end.
        /// </summary>
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        int? CategoryListItemId { get; set; }
        int? JobFunctionListItemId { get; set; }
        string Description { get; set; }
        bool IsActive { get; set; }
    }
}
