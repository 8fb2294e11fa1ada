using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IPlacementSearchParameters : IBaseSearchParameters, IPlacementJobSearchParametersShared
    {
        ISearchListOption PlacedByUserList { get; set; }
        ISearchListOption EmploymentTypeList { get; set; }
        SearchValueType? IncludeEnded { get; set; }
        ISearchDateRange WorkingDateRange { get; set; }
        ISearchDateRange JobDate { get; set; }
        ITextSearchOptionString AppName { get; set; }
        int? JobId { get; set; }
        SearchValueType? IncludeExternal { get; set; }
        ISplitFeeSearchParameter SplitFees { get; set; }
        ISearchDateRange StartDateRange { get; set; }
        ISearchDateRange EndDateRange { get; set; }
        IPlacementOptionsSearchParameters PlacementOptions { get; set; }
        /// <summary>
        /// Work capacity, based on the (perm/contract/temp) search parameters - does not apply directly to q-score positions
        /// </summary>
        WorkCapacity WorkCapacity { get; set; }
        /// <summary>
        /// The type of recruitment. Placements are the default choice.
        /// </summary>
        JobType RecruitmentType { get; set; }
        /// <summary>
        /// Whether the person will work on site
        /// </summary>
        bool WillWorkOnSite { get; set; }
        /// <summary>
        /// Whether the person will work from home
        /// </summary>
        bool WillWorkFromHome { get; set; }
        /// <summary>
        /// Whether the person will work in a hybrid style, splitting time between on-site/remote
        /// </summary>
        bool WillWorkHybrid { get; set; }
}
}
