using Ixledor.Common.Lib.Enums;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface ISearchGeoLocationParameters
    {
        int? GeoLocationId { get; set; }
        int? GeoLocationRadiusKilometres { get; set; }
        int? GeoLocationRadiusMiles { get; set; }
        ITextSearchOptionString Address { get; set; }
        ITextSearchOptionString PostCode { get; set; }
        ITextSearchOptionString Location { get; set; }
            /// <summary>
        /// A None on any one of the four options blanks the whole area search, so every Search*
        /// value returns null, false or Ignore.
        /// </summary>
        string SearchPostCodeString { get; }
        string SearchAddressString { get; }
        int? SearchGeoLocationId { get; }
        int? SearchGeoLocationRadius { get; }
        /// <summary>
        /// GeoLocationOption itself is left out of the None check here so that a None on it can
        /// still come through below.
        /// </summary>
        SearchValueType SearchGeoLocationOption { get; }
        SearchValueType SearchAddressOption { get; }
        SearchValueType SearchPostCodeOption { get; }
        int? SearchLocationId { get; }
        SearchValueType SearchLocationOption { get; }
        SearchLocationCheckType LocationCheckOption { get; set; }
        bool SearchIncludeThoseWillingToRelocate { get; }
}
}
