using Ixledor.Common.Interfaces.BusinessObjects;
using System;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Placements;

namespace Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects
{
    public interface IBookingRate : ICommonBusinessObject, IBusinessObjectXElementRow
    {
        DramevioTableId TableId { get; set; }
        int RecordId { get; set; }
        BookingRateType RecordType { get; set; }
        string Name { get; set; }
        bool IsStandard { get; set; }
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        decimal Charge { get; set; }
        int ChargeCurrencyId { get; set; }
        string ChargeCurrency { get; set; }
        ChargePaymentInterval ChargeInterval { get; set; }
        decimal Payment { get; set; }
        decimal? UpperPayment { get; set; }
        int PaymentCurrencyId { get; set; }
        ChargePaymentInterval PaymentInterval { get; set; }
        decimal ProfitValue { get; set; }
        int ProfitCurrencyId { get; set; }
        string ProfitCurrency { get; set; }
    }
}
