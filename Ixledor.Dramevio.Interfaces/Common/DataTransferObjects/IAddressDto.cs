using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IAddressDto : ICommonDataTransferObject
    {
            string Address { get; set; }
        string PostCode { get; set; }
        int? GeoLocationId { get; set; }
        string Location { get; set; }
        string Notes { get; set; }
        int? LocationId { get; set; }
        int AddressType { get; set; }
        string Name { get; set; }
}
}
