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
}
}
