using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects;
using System;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// DateTime Range.
    /// </summary>
    public class DateTimeRange : IDateTimeRange
    {
        /// <summary>
        /// StartDateTime
        /// </summary>
        public DateTime StartDateTime { get; set; }

        /// <summary>
        /// EndDateTime
        /// </summary>
        public DateTime EndDateTime { get; set; }
    }
}
