using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IPlacementTimeOffSelectDto : ICommonDataTransferObject, IPlacementTimeOffDto
    {
        /// <summary>
        /// The unique id of the linked job
        /// </summary>
        int JobId { get; set; }
        /// <summary>
        /// The unique company id of the linked job
        /// </summary>
        int CompanyId { get; set; }
}
}
