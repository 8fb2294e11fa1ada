namespace Ixledor.Dramevio.Interfaces.BusinessLogic
{
    public interface IBaseMainRecordBusinessObjectManager<TInterface>
    {
    }
}
