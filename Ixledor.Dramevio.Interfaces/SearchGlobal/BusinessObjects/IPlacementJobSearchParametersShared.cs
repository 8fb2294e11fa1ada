namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IPlacementJobSearchParametersShared
    {
        int? CompanyId { get; set; }
        bool CheckPreviousNames { get; set; }
        ISearchListOption ReasonList { get; set; }
        IWorkTypeSearchParameters WorkTypes { get; set; }
        ITextSearchOptionString ClientReference { get; set; }
        ITextSearchOptionString PONumber { get; set; }
        int? ContactId { get; set; }
        ITextSearchOptionString ContactName { get; set; }
    }
}
