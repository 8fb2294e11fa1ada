using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IAddressSelectDto : ICommonDataTransferObject
    {
            string Address { get; set; }
        string PostCode { get; set; }
        string OutCode { get; set; }
        int? GeoLocationId { get; set; }
        string PlaceName { get; set; }
        string CommunityName { get; set; }
        string CountyName { get; set; }
        int? CountryId { get; set; }
        string CountryName { get; set; }
        string GeoPostCode { get; set; }
        string Location { get; set; }
        bool IsPrimary { get; set; }
        bool IsInvoicing { get; set; }
        int AddressType { get; set; }
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        string Name { get; set; }
        string Notes { get; set; }
        int? LocationId { get; set; }
        string LocationName { get; set; }
}
}
