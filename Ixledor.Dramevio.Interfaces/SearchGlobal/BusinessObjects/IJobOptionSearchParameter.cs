namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IJobOptionSearchParameter
    {
            bool IsHotJob { get; set; }
        bool NoJobDescriptionAttachment { get; set; }
        bool IsFixedFee { get; set; }
        bool IsIntervalCharge { get; set; }
}
}
