namespace Ixledor.Common.Interfaces.BusinessObjects.Task
{
    public interface ICatalogTask<TTaskInterface>
    {
    }
}
