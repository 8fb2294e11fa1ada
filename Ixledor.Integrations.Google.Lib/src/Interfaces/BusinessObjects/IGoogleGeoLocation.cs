namespace Ixledor.Integrations.Google.Lib.Interfaces.BusinessObjects
{
    /// <summary>
    /// A place to mark on a map, with the text and icon shown for its marker.
    /// </summary>
    public interface IGoogleGeoLocation
    {

        /// <summary>
        /// The geo latitude.
        /// </summary>
        double Latitude { get; set; }

        /// <summary>
        /// The geo longitude.
        /// </summary>
        double Longitude { get; set; }

        /// <summary>
        /// The geo description.
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// The geo address.
        /// </summary>
        string Address { get; set; }

        /// <summary>
        /// The geo address PostCode.
        /// </summary>
        string PostCode { get; set; }

        /// <summary>
        /// Plot icon displayed.
        /// </summary>
        string MapIconUri { get; set; }

        /// <summary>
        /// The geo locations short description.
        /// </summary>
        string GetDisplayText();
        /// <summary>
        /// Returns a ", icon: '...'" fragment for the centre marker, or an empty string if there is
        /// no icon.
        /// </summary>
        string GetCentreIcon();
    }
}
