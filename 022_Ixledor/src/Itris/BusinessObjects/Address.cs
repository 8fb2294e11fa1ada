using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
	/// <summary>
	/// A stored address. The stored field Address is PostalAddress here; the geographic names, the
	/// link flags and dates come from the select result only.
	/// </summary>
	public class Address : CommonBusinessObject, IAddress
	{
		public string PostalAddress { get; set; }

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

		public bool IsPrimary { get; set; }

		public bool IsInvoicing { get; set; }

		public AddressType AddressType { get; set; }

		public DateTime? StartDate { get; set; }

		public DateTime? EndDate { get; set; }

		public string Name { get; set; }

		public string Notes { get; set; }

		public int? LocationId { get; set; }

		public string LocationName { get; set; }
	}
}
