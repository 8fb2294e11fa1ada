using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface ICompanySearchParameters : IBaseSearchParameters
    {
        ITextSearchOptionString WebAddress { get; set; }
        ITextSearchOptionString RegistrationNumber { get; set; }
        SearchValueType? Exclusive { get; set; }
        SearchValueType? CreditStatus { get; set; }
        string Culture { get; set; }
        ITextSearchOptionString ContactJobTitle { get; set; }
        SearchValueType? VatRegistered { get; set; }
        bool HasNoCulture { get; set; }
        bool OurCurrentPlacement { get; set; }
        bool OurPreviousPlacement { get; set; }
        bool ExternalCurrentPlacement { get; set; }
        bool ExternalPreviousPlacement { get; set; }
        ISearchListOption ContactOwnerList { get; set; }
        ISearchListOption CompanySizeList { get; set; }
            /// <summary>
        /// Whether to check former names of the companies against the search criteria. Default: false.
        /// </summary>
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
