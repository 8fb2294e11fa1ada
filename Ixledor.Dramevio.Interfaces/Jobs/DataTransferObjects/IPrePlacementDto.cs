using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IPrePlacementDto : ICommonDataTransferObject
    {
            /// <summary>
        /// A job is always present here, unlike submissions, where JobId is nullable.
        /// </summary>
        int JobId { get; set; }
        /// <summary>
        /// Null until the pre-placement becomes a placement.
        /// </summary>
        int? PlacementId { get; set; }
        int PersonId { get; set; }
        string JobTitle { get; set; }
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        int StatusListItemId { get; set; }
        byte? EmploymentType { get; set; }
        /// <summary>
        /// The spelling is part of the interface and is used as it stands.
        /// </summary>
        decimal Liklihood { get; set; }
        string Notes { get; set; }
}
}
