using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IContactSearchParameters : IBaseSearchParameters
    {
        ITextSearchOptionString Name { get; set; }
        ISearchListOption ContactTypeList { get; set; }
        SearchValueType? LapsedContact { get; set; }
        ITextSearchOptionString Alert { get; set; }
        ITextSearchOptionString Profile { get; set; }
        bool OurCurrentPlacement { get; set; }
        bool OurPreviousPlacement { get; set; }
        bool ExternalCurrentPlacement { get; set; }
        bool ExternalPreviousPlacement { get; set; }
        SearchValueType? ExclusionMailShot { get; set; }
        SearchValueType? ExclusionEmail { get; set; }
        SearchValueType? ExclusionSms { get; set; }
        int? CompanyId { get; set; }
        ITextSearchOptionString ContactLevels { get; set; }
        IContactTypeSearchParameters ContactTypes { get; set; }
        ISearchDateRange EndedDateRange { get; set; }
            bool CheckPreviousNames { get; set; }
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
        /// <summary>
        /// Search table id saved to Search_SearchLib
        /// </summary>
        int? SavedSearchId { get; set; }
        /// <summary>
        /// Last search table that search results are saved to
        /// </summary>
        int? LastSearchId { get; set; }
}
}
