using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IPlacementRefundSelectDto : ICommonDataTransferObject, IPlacementRefundDto
    {
        string Currency { get; set; }
}
}
