using System;

namespace Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects
{
    public interface IDateTimeRange
    {
            /// <summary>
        /// StartDateTime
        /// </summary>
        DateTime StartDateTime { get; set; }
        /// <summary>
        /// EndDateTime
        /// </summary>
        DateTime EndDateTime { get; set; }
}
}
