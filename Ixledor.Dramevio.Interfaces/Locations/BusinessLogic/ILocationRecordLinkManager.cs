namespace Ixledor.Dramevio.Interfaces.Locations.BusinessLogic
{
    public interface ILocationRecordLinkManager
    {
    }
}
