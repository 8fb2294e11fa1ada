namespace Ixledor.Dramevio.Interfaces.Locations.BusinessObjects
{
    public interface ILocationRecordLink
    {
    }
}
