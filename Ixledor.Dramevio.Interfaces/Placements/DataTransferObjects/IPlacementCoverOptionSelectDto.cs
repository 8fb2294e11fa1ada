using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IPlacementCoverOptionSelectDto : ICommonDataTransferObject, IPlacementCoverOptionDto
    {
            int JobId { get; set; }
        string JobTitle { get; set; }
        DateTime PlacementStartDate { get; set; }
        /// <summary>
        /// This is not nullable here, although a placement's end date is nullable elsewhere.
        /// </summary>
        DateTime PlacementEndDate { get; set; }
        string TypeName { get; set; }
}
}
