using System.Collections.Generic;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Lib.Enums;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IBaseSearchParameters
    {
        ISearchDateRange CreatedDateRange { get; set; }
        ISearchDateRange ModifiedDateRange { get; set; }
        ISearchDateRange ArchivedDateRange { get; set; }
        ISearchDateRange SubmittedDateRange { get; set; }
        ISearchDateRange MarketedDateRange { get; set; }
        ISearchDateRange OfferDateRange { get; set; }
        ISearchDateRange InterviewDateRange { get; set; }
        ISearchDateRange LastContactedDateRange { get; set; }
        ISearchDateRange JobDateRange { get; set; }
        SearchValueType? ActiveState { get; set; }
        ISearchListOption AccessGroupList { get; set; }
        int? AccessGroupUserId { get; set; }
        ISearchListOption RecordGroupList { get; set; }
        ISearchListOption StatusList { get; set; }
        ISearchListOption TypeList { get; set; }
        ISearchListOption GenderList { get; set; }
        ISearchListOption JobFunctionList { get; set; }
        ISearchListOption IndustryTypeList { get; set; }
        ISearchListOption BusinessTypeList { get; set; }
        ISearchListOption CareerLevelList { get; set; }
        ISearchListOption CategoryList { get; set; }
        ISearchListOption BrandList { get; set; }
        ISearchListOption FixedRecordIdList { get; set; }
        ISearchListOption CreatedUserList { get; set; }
        ITextSearchOptionString IndustryOld { get; set; }
        ITextSearchOptionString ShortComment { get; set; }
        string IncludeSearchIds { get; }
        string ExcludeSearchIds { get; }
        IList<int> IncludeSearchIdList { get; set; }
        IList<int> ExcludeSearchIdList { get; set; }
        bool IntersectionInclude { get; set; }
        bool IntersectionExclude { get; set; }
        ITextSearchOptionString JobTitle { get; set; }
        ITextSearchOptionString CompanyName { get; set; }
        ITextSearchOptionString Telephone { get; set; }
        ITextSearchOptionString Email { get; set; }
        int TotalRecordCount { get; set; }
        int SearchResultCount { get; set; }
        int TotalResult { get; set; }
        int MinRank { get; set; }
        int MaxRank { get; set; }
        DramevioTableId TableId { get; set; }
        int? CreatedUserId { get; set; }
        string SearchName { get; set; }
        string SearchDescription { get; set; }
        string SearchDefinition { get; set; }
        int? SearchId { get; set; }
        int? RecordId { get; set; }
        int? MaxRows { get; set; }
        ISearchAssigneeParameters AssigneeList { get; set; }
        ISearchRestrictionParameters Restrictions { get; set; }
        ISearchGeoLocationParameters GeoLocation { get; set; }
        ISearchMarketingParameters Marketing { get; set; }
        IBusinessSectorSearchParameter Sector { get; set; }
        ISummarySearchParameters Summary { get; set; }
        IKeywordCustomFieldParameters Skills { get; set; }
        ISearchPaymentParameters Payment { get; set; }
        ITermSearchParameters Terms { get; set; }
        ITextSearchOptionString Department { get; set; }
        /// <summary>
        /// Temporary search id
        /// </summary>
        int? TemporarySearchId { get; set; }
        /// <summary>
        /// Search number
        /// </summary>
        int SearchTableNumber { get; set; }
        int? CurrentSearchId { get; }
        int MaxStoredResults { get; set; }
        int? SavedSearchId { get; set; }
        int? LastSearchId { get; set; }
    }
}
