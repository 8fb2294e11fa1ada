using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.GeoLocations.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IGeoLocationDto" />
    public class GeoLocationDto : CommonDataTransferObject, IGeoLocationDto
    {
        #region Properties

        /// <inheritdoc />
        public string Postcode { get; set; }

        /// <inheritdoc />
        public int? CountryId { get; set; }

        /// <inheritdoc />
        public string CountryName { get; set; }

        /// <inheritdoc />
        public string PlaceName { get; set; }

        /// <inheritdoc />
        public string CountyName { get; set; }

        /// <inheritdoc />
        public string CommunityName { get; set; }

        /// <inheritdoc />
        public double? Longitude { get; set; }

        /// <inheritdoc />
        public double? Latitude { get; set; }

        /// <inheritdoc />
        public byte? Accuracy { get; set; }

        /// <inheritdoc />
        public bool IsEncoded { get; set; }

        /// <inheritdoc />
        public string SearchContent { get; set; }

        /// <inheritdoc />
        public int PermId { get; set; }
        
        /// <inheritdoc />
        public string IsoAlpha2 { get; set; }

        #endregion
    }
}
