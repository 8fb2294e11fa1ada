namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IDataGroupUserLinkDao
    {
    }
}
