using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.GeoLocations.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.GeoLocations.BusinessLogic
{
    public interface IGeoLocationManager : IBaseBusinessObjectManager<IGeoLocation>
    {
    }
}
