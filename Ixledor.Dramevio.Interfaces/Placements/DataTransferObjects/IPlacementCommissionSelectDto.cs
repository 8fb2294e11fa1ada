using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IPlacementCommissionSelectDto : ICommonDataTransferObject, IPlacementCommissionDto
    {
        int CompanyId { get; set; }
        string CompanyName { get; set; }
        int CompanyContactId { get; set; }
        string ContactTitle { get; set; }
        string ContactFirstName { get; set; }
        string ContactMiddleName { get; set; }
        string ContactLastName { get; set; }
        string PersonTitle { get; set; }
        string PersonFirstName { get; set; }
        string PersonMiddleName { get; set; }
        string PersonLastName { get; set; }
        int JobId { get; set; }
        string JobTitle { get; set; }
        string RecordName { get; set; }
        int FilledByUserId { get; set; }
        string FilledByUserFirstName { get; set; }
        string FilledByUserLastName { get; set; }
        /// <summary>
        /// Marks rows that are the filling user's own share, whose value is held in
        /// FilledByUserPercentage.
        /// </summary>
        bool IsFilledByUser { get; set; }
        /// <summary>
        /// Unlike the nullable Percentage on the base class, this share always has a value.
        /// </summary>
        decimal FilledByUserPercentage { get; set; }
}
}
