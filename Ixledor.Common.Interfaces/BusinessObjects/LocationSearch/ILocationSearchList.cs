namespace Ixledor.Common.Interfaces.BusinessObjects.LocationSearch
{
    public interface ILocationSearchList
    {
    }
}
