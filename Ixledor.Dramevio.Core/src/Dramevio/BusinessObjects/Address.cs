using System;
using System.Xml.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies.Helpers;
using Ixledor.Dramevio.Helpers;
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

		/// <summary>
		/// One row of an address list sent as XML: the stored fields under their procedure parameter
		/// names, with the link flags and dates of the record it is added to.
		/// </summary>
		public XElement GetXElementRow()
		{
			return new XElement("Row", new XAttribute[]
			{
				XmlParameterHelper.GetXAttribute("Id", Id),
				XmlParameterHelper.GetXAttribute("RecordStatus", RecordStatus),
				XmlParameterHelper.GetXAttribute("CreatedUserId", CreatedUserId),
				XmlParameterHelper.GetXAttribute("CreatedDateTime", CreatedDateTime),
				XmlParameterHelper.GetXAttribute("ModifiedUserId", ModifiedUserId),
				XmlParameterHelper.GetXAttribute("ModifiedDateTime", ModifiedDateTime),
				XmlParameterHelper.GetXAttribute("Address", PostalAddress),
				XmlParameterHelper.GetXAttribute("PostCode", PostCode),
				XmlParameterHelper.GetXAttribute("SearchPostCode", SearchHelper.GetSearchPostcode(PostCode)),
				XmlParameterHelper.GetXAttribute("GeoLocationId", GeoLocationId),
				XmlParameterHelper.GetXAttribute("Notes", Notes),
				XmlParameterHelper.GetXAttribute("LocationId", LocationId),
				XmlParameterHelper.GetXAttribute("Name", Name),
				XmlParameterHelper.GetXAttribute("AddressType", AddressType),
				XmlParameterHelper.GetXAttribute("StartDate", StartDate),
				XmlParameterHelper.GetXAttribute("EndDate", EndDate),
				XmlParameterHelper.GetXAttribute("IsPrimary", IsPrimary),
				XmlParameterHelper.GetXAttribute("IsInvoicing", IsInvoicing)
			});
		}
	}
}
