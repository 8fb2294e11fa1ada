using Ixledor.Dramevio.Interfaces.GeoLocations.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IGeoLocationSelectDto" />
    public class GeoLocationSelectDto : GeoLocationDto, IGeoLocationSelectDto
    {
    }
}
