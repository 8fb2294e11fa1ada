/*
 * Holds one postal location: country and postal codes, place, state, county or province and
 * community names, coordinates and an active flag.
 */
using Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects;

namespace Ixledor.Common.Api.BusinessObjects.IxledorApi.BusinessObjects
{
    public class GeoLocationData : IGeoLocationData
    {
        public int PermId { get; set; }

        public string CountryCode { get; set; }

        public string PostalCode { get; set; }

        public string PlaceName { get; set; }

        public string StateName { get; set; }

        public string CountyProvinceName { get; set; }

        public string CommunityName { get; set; }

        /// <summary>
        /// Decimal stores the coordinates exactly in base ten, which double would not.
        /// </summary>
        public decimal Latitude { get; set; }

        public decimal Longitude { get; set; }

        public bool IsActive { get; set; }
    }
}
