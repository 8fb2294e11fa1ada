using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IWorkTypeSearchParameters
    {
            SearchValueType SearchWorkTypeOption { get; }
        bool SearchIncludeContract { get; }
        bool SearchIncludePermanent { get; }
        bool SearchIncludeTemporary { get; }
        SearchValueType SearchWorkCapacityOption { get; }
        bool SearchRequiresFullTime { get; }
        bool SearchRequiresPartTime { get; }
        SearchValueType SearchWorkArrangementsOption { get; }
        bool SearchWillWorkOnFromHome { get; }
        bool SearchWillWorkOnHybrid { get; }
        bool SearchWillWorkOnSite { get; }
        bool IncludeContract { get; set; }
        bool IncludePermanent { get; set; }
        bool IncludeTemporary { get; set; }
}
}
