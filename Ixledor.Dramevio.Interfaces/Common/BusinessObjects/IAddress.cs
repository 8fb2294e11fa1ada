using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IAddress : ICommonBusinessObject, IBusinessObjectXElementRow
    {
            string PostalAddress { get; set; }
        string PostCode { get; set; }
        int? GeoLocationId { get; set; }
        string Location { get; set; }
        string Notes { get; set; }
        int? LocationId { get; set; }
        AddressType AddressType { get; set; }
        string Name { get; set; }
        bool IsPrimary { get; set; }
}
}
