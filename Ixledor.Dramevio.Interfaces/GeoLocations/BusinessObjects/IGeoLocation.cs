using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.GeoLocations.BusinessObjects
{
    public interface IGeoLocation : ICommonBusinessObject
    {
            string Postcode { get; set; }
        int? CountryId { get; set; }
        string CountryName { get; set; }
        string PlaceName { get; set; }
        string CountyName { get; set; }
        string CommunityName { get; set; }
        decimal? Longitude { get; set; }
        decimal? Latitude { get; set; }
        byte? Accuracy { get; set; }
        bool IsEncoded { get; set; }
        string SearchContent { get; set; }
        int PermId { get; set; }
        string IsoAlpha2 { get; set; }
        /// <summary>
        /// Ranking of the location based on a supplied reference location and the various FTS engines used for geographical queries.
        /// </summary>
        int Rank { get; set; }
}
}
