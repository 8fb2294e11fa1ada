using System;
using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Class represents entire calvulation module in one place for one specific date of shift or a charge and payment change.
    /// </summary>
    public class ShiftCalculation : IShiftCalculation
    {
        /// <summary>
        /// The date of this specific calculation
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Total hours for the shift
        /// </summary>
        public double Hours { get; set; }

        /// <summary>
        /// Total payment amount for the shift
        /// </summary>
        public decimal Payment { get; set; }
        
        /// <summary>
        /// Total charge amount for the shift
        /// </summary>
        public decimal Charge { get; set; }

        /// <summary>
        /// Charge and Payment rates joined by " / " text
        /// </summary>
        public string Description { get; set; }
    }
}
