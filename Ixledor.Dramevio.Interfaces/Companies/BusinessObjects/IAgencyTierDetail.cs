using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.BusinessObjects
{
    public interface IAgencyTierDetail : ICommonBusinessObject
    {
        int AgencyCompanyId { get; set; }
        /// <summary>
        /// The byte type bounds TierLevel to 0–255.
        /// </summary>
        byte TierLevel { get; set; }
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        int? CategoryListItemId { get; set; }
        int? JobFunctionListItemId { get; set; }
        string Description { get; set; }
        bool IsActive { get; set; }
    }
}
