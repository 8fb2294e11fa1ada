/*
 * Holds one address record's fields for transfer: the address text, postcode, location, notes,
 * type and name, on top of the common transfer object base.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    /// An address record; GeoLocationId and LocationId may be null.
    /// </summary>
    public class AddressDto : CommonDataTransferObject, IAddressDto
    {
       public string Address { get; set; }

		public string PostCode { get; set; }

		public int? GeoLocationId { get; set; }

		/// <summary>
		/// Location and LocationId are separate properties, and nothing in this class keeps them
		/// consistent with each other.
		/// </summary>
		public string Location { get; set; }

		public string Notes { get; set; }

		public int? LocationId { get; set; }

		public int AddressType { get; set; }

		public string Name { get; set; }
    }
}
