using Ixledor.Common.Lib.Enums;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface ISearchDateRange
    {
            /// <summary>
        /// Returns the DateRangeFrom that should be searched for. This value is determined by whether or not the search
        /// range to has a value and the override.
        /// </summary>
        DateTime? SearchFrom { get; }
        /// <summary>
        /// Returns the DateRangeTo that should be searched for. This value is determined by whether or not the search
        /// range from has a value and the override.
        /// </summary>
        DateTime? SearchTo { get; }
        SearchValueType ValueType { get; set; }
        SearchArchiveState? ArchiveState { get; set; }
        /// <summary>
        /// Returns the actual search value type of the current DateRange. When NoneAssigned is selected by the user, None is returned.
        /// Otherwise the stored value type is returned when a range is entered, and All when no range is entered.
        /// </summary>
        SearchValueType SearchValueType { get; }
}
}
