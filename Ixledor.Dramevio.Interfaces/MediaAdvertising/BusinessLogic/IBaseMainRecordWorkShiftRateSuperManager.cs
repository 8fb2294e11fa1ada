namespace Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessLogic
{
    public interface IBaseMainRecordWorkShiftRateSuperManager<TBusinessObjectInterface, TMandatoryFieldsInterface>
    {
    }
}
