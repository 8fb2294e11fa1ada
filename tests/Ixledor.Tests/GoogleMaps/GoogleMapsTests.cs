using Ixledor.Integrations.Google.Lib.BusinessLogic;
using Ixledor.Integrations.Google.Lib.BusinessObjects;
using Xunit;

namespace Ixledor.Tests.GoogleMaps
{
    public class GoogleMapsTests
    {
        [Fact]
        public void LocationsPageHoldsBothLocationsAroundTheirCentre()
        {
            var manager = new GoogleMapManager("Applicants");
            manager.AddGeoLocation(new GoogleGeoLocation { Description = "O'Neil, London", Latitude = 51.5, Longitude = -0.125, MapIconUri = "pin.png" });
            manager.AddGeoLocation(new GoogleGeoLocation { Description = "Leeds", Latitude = 53.5, Longitude = -1.5 });
            manager.SetCenterFromMinMax("Centre");

            var html = manager.GenerateLocationsHtml();

            Assert.Contains("['O\\'Neil, London', 51.5, -0.125, 'pin.png'],", html);
            Assert.Contains("['Leeds', 53.5, -1.5, ''],", html);
            Assert.Contains("new google.maps.LatLng(52.5, -0.8125);", html);
            Assert.DoesNotContain("MERGE-FIELD", html);
        }

        [Fact]
        public void DirectionsNeedPairsOfLocations()
        {
            var manager = new GoogleMapManager("Placements");
            manager.AddGeoLocation(new GoogleGeoLocation { Description = "Home", Latitude = 51.5, Longitude = -0.125 });
            Assert.Contains("Cannot plot directions for zero or an odd number of locations.", manager.GenerateDirectionsHtml());

            manager.AddGeoLocation(new GoogleGeoLocation { Description = "Client site", Latitude = 53.5, Longitude = -1.5 });
            var html = manager.GenerateDirectionsHtml();
            Assert.Contains("['Home', 51.5, -0.125, ''],", html);
            Assert.Contains("requestDirections(start, end);", html);
        }
    }
}
