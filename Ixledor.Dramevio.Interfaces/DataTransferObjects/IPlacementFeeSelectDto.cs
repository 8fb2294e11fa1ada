using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IPlacementFeeSelectDto : ICommonDataTransferObject, IPlacementFeeDto
    {
        int CurrencyId { get; set; }
}
}
