using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IPersonSearchParameters : IBaseSearchParameters
    {
        ITextSearchOptionString Name { get; set; }
        ISearchDateRange LastContactedDate { get; set; }
        ISearchDateRange BirthDate { get; set; }
        SearchValueType? AgencyApplicant { get; set; }
        /// <summary>
        /// XmlSerializer omits the element when it equals this default of false.
        /// </summary>
        bool CheckPreviousNames { get; set; }
        SearchValueType? RetainedApplicant { get; set; }
        SearchValueType? IncludeApplicant { get; set; }
        SearchValueType? IncludeContact { get; set; }
        SearchValueType? IncludeEmployee { get; set; }
        SearchValueType? IncludePreReg { get; set; }
        SearchValueType? ExcludedApplicant { get; set; }
        /// <summary>
        /// If the user did a regular search, this returns the SearchId (search temp table Id). If
        /// they opened a saved search then this would return the id of Searches_SearchLib
        /// so that they could be saved at anytime without setting this ahead of time.
        /// </summary>
        int? CurrentSearchId { get; }
        /// <summary>
        /// Max Result Count
        /// </summary>
        int MaxStoredResults { get; set; }
}
}
