using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IAddressLinkSelectDto : ICommonDataTransferObject, IAddressLinkDto
    {
        string Name { get; set; }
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
        int AddressType { get; set; }
        string Location { get; set; }
        int? LocationId { get; set; }
        /// <summary>
        /// The record status of the address itself, apart from the status of the link.
        /// </summary>
        byte AddressRecordStatus { get; set; }
        string Notes { get; set; }
}
}
