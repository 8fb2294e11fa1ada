/*
 * Six partitions with explicit values 0 to 5, so reordering the lines does not renumber them.
 */
namespace Ixledor.Dramevio.Helpers
{
    public enum TimeZonePartition
    {
        UkEurope4             = 0,
        ChinaIndia8           = 1,
        FarEastAustralia12    = 2,
        UsaEastern4           = 3,
        UsaWest8              = 4,
        AlaskaFarWest12       = 5
    }
}
