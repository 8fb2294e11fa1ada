using Ixledor.Dramevio.Interfaces.Settings.MandatoryFields;

namespace Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects
{
    public interface IJobPlacementSharedMandatoryFields : IBaseMandatoryFields
    {
        bool IsInvoiceContactRequired { get; set; }
        bool IsReasonRequired { get; set; }
    }
}
