using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IAddressSelectDto : ICommonDataTransferObject, IAddressDto
    {
        string OutCode { get; set; }
        string PlaceName { get; set; }
        string CommunityName { get; set; }
        string CountyName { get; set; }
        int? CountryId { get; set; }
        string CountryName { get; set; }
        string GeoPostCode { get; set; }
        bool IsPrimary { get; set; }
        bool IsInvoicing { get; set; }
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        string LocationName { get; set; }
}
}
