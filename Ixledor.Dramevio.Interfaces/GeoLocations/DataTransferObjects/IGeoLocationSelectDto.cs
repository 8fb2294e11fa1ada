using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.GeoLocations.DataTransferObjects
{
    public interface IGeoLocationSelectDto : ICommonDataTransferObject, IGeoLocationDto
    {
}
}
