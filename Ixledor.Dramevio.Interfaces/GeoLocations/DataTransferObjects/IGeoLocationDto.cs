using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.GeoLocations.DataTransferObjects
{
    public interface IGeoLocationDto : ICommonDataTransferObject
    {
            /// <inheritdoc />
        string Postcode { get; set; }
        /// <inheritdoc />
        int? CountryId { get; set; }
        /// <inheritdoc />
        string CountryName { get; set; }
        /// <inheritdoc />
        string PlaceName { get; set; }
        /// <inheritdoc />
        string CountyName { get; set; }
        /// <inheritdoc />
        string CommunityName { get; set; }
        /// <inheritdoc />
        double? Longitude { get; set; }
        /// <inheritdoc />
        double? Latitude { get; set; }
        /// <inheritdoc />
        byte? Accuracy { get; set; }
        /// <inheritdoc />
        bool IsEncoded { get; set; }
        /// <inheritdoc />
        string SearchContent { get; set; }
        /// <inheritdoc />
        int PermId { get; set; }
        /// <inheritdoc />
        string IsoAlpha2 { get; set; }
}
}
