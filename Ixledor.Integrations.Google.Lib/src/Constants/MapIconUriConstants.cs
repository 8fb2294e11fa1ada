/*
 * Builds the map icon addresses at compile time by joining one private root with each image file
 * name, giving public string constants for icon URIs.
 */
namespace Ixledor.Integrations.Google.Lib.Constants
{
    public struct MapIconUriConstants
    {
        /// <summary>
        /// The trailing slash is needed because each constant appends only a file name.
        /// </summary>
        private const string RootIconUri = "https://resources.mapicons.example/google.maps/icons/";
        public const string GeoPlotIconUri = RootIconUri + "GeoPlotIcon.png";
        public const string ApplicantIconUri = RootIconUri + "ApplicantIcon.png";
        public const string CompanyIconUri = RootIconUri + "CompanyIcon.png";
        public const string ContactIconUri = RootIconUri + "ContactIcon.png";
        public const string JobIconUri = RootIconUri + "JobIcon.png";
        public const string PlacementIconUri = RootIconUri + "PlacementIcon.png";
    }
}
