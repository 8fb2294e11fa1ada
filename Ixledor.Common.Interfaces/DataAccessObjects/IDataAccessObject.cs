namespace Ixledor.Common.Interfaces.DataAccessObjects
{
    public interface IDataAccessObject
    {
        IDataProxy DataProxy { get; set; }
    }
}
