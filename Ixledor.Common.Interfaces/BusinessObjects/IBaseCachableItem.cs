namespace Ixledor.Common.Interfaces.BusinessObjects
{
    public interface IBaseCachableItem
    {
    }
}
