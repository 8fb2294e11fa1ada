using System;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// DateRange
    /// </summary>
    public class DateRange : IDateRange
    {
        /// <summary>
        /// StartDate
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// EndDate
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public DateRange()
        {
            
        }
    }
}
