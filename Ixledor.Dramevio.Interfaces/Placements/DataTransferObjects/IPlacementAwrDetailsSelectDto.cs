using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IPlacementAwrDetailsSelectDto : ICommonDataTransferObject, IPlacementAwrDetailsDto
    {
}
}
