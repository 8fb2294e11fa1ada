namespace Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessLogic
{
    public interface IBaseMainRecordPersonSuperManager<TPersonBusinessObjectInterface, TMandatoryFieldsInterface>
    {
    }
}
