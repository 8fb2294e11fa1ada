namespace Ixledor.Common.Interfaces.BusinessObjects.Task
{
    public interface IBaseTask<TTaskContext>
    {
    }
}
