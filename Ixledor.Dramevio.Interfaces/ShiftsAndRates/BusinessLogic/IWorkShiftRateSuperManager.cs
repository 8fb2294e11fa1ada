using Ixledor.Dramevio.Interfaces.Currencies.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessLogic
{
    public interface IWorkShiftRateSuperManager
    {
        IBookingRateManager BookingRateManager { get; }
        IWorkShiftManager WorkShiftManager { get; }
        /// <summary>
        /// Whether saving a rate or shift also updates the value held on its parent record.
        /// </summary>
        bool IsParentValueUpdated { get; set; }
        /// <summary>
        /// Hands the record's new charge and payment currencies on to its rates.
        /// </summary>
        void UpdateCurrency(ICurrency chargeCurrency, ICurrency paymentCurrency, ICurrency defaultCurrency);
        void ClearAllList();
    }
}
