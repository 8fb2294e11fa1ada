namespace Ixledor.Common.Interfaces.BusinessObjects.Task
{
    public interface ITrigger
    {
    }
}
