namespace Ixledor.Common.Interfaces.DataAccessObjects
{
    public interface ISchemaProxy
    {
    }
}
