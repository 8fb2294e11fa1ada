using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IPlacementSearchParameters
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
    }
}
