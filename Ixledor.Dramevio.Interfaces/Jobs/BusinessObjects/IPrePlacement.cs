using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IPrePlacement : ICommonBusinessObject
    {
            int PersonId { get; set; }
        bool IsActive { get; set; }
        int JobId { get; set; }
        int? PlacementId { get; set; }
        string JobTitle { get; set; }
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        BusinessType? EmploymentType { get; set; }
        int StatusListItemId { get; set; }
        decimal Liklihood { get; set; }
        string Notes { get; set; }
}
}
