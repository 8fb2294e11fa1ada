using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface ISearchAvailabilityParameters
    {
            /// <summary>
        /// Returns the From date that should be searched for. This value is determined by the IsAvailableToStart
        /// option and whether or not From has a value.
        /// </summary>
        DateTime? SearchFrom { get; }
        bool IsAvailabilityUnknown { get; set; }
        /// <summary>
        /// Returns the notice value in days as an integer.
        /// </summary>
        int? SearchNoticeDays { get; }
        /// <summary>
        /// Returns the notice value in weeks as an integer.
        /// </summary>
        int? SearchNoticeWeeks { get; }
        /// <summary>
        /// Returns the notice value in months as an integer.
        /// </summary>
        int? SearchNoticeMonths { get; }
}
}
