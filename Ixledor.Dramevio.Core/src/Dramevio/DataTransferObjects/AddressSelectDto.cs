/*
 * Extends AddressDto with location names, country, primary and invoicing flags and an optional
 * date range. Several of these fields also appear on AddressLinkSelectDto, so both types can
 * present the same address details.
 */
using System;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class AddressSelectDto : AddressDto, IAddressSelectDto
    {
       public string OutCode { get; set; }

		public string PlaceName { get; set; }

		public string CommunityName { get; set; }

		public string CountyName { get; set; }

		public int? CountryId { get; set; }

		public string CountryName { get; set; }

		public string GeoPostCode { get; set; }

		public bool IsPrimary { get; set; }

		public bool IsInvoicing { get; set; }

		public DateTime? StartDate { get; set; }

		public DateTime? EndDate { get; set; }

		public string Description { get; set; }

		public string LocationName { get; set; }
    }

}
