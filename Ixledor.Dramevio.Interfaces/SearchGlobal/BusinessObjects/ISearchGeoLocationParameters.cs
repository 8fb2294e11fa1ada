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
    }
}
