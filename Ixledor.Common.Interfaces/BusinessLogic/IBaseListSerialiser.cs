namespace Ixledor.Common.Interfaces.BusinessLogic
{
    public interface IBaseListSerialiser<T>
    {
    }
}
