namespace Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessLogic
{
    public interface IBaseMainRecordSuperManager<TCommonBusinessObjectInterface, TMandatoryFieldsInterface>
    {
    }
}
