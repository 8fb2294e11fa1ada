using Ixledor.Itris.Interfaces.GeoLocations.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <inheritdoc cref="IGeoLocationSelectDto" />
    public class GeoLocationSelectDto : GeoLocationDto, IGeoLocationSelectDto
    {
    }
}
