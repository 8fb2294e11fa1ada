/*
 * Adds the linked address's text and location fields to AddressLinkDto, so one object carries both
 * the link and the address details. GeoLocationId, CountryId and LocationId are nullable and may
 * be absent.
 */
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class AddressLinkSelectDto : AddressLinkDto, IAddressLinkSelectDto
    {
		public byte AddressRecordStatus { get; set; }

		public string Address { get; set; }

		public string PostCode { get; set; }

		public string OutCode { get; set; }

		public int? GeoLocationId { get; set; }

		public string PlaceName { get; set; }

		public string CommunityName { get; set; }

		public string CountyName { get; set; }

		public int? CountryId { get; set; }

		public string CountryName { get; set; }

		public string GeoPostCode { get; set; }

		public string Location { get; set; }

		public int? LocationId { get; set; }

		public int AddressType { get; set; }

		public string Name { get; set; }

		public string Notes { get; set; }
    }
}
