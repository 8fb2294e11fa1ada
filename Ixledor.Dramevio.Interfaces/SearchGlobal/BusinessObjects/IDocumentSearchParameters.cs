using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IDocumentSearchParameters : IBaseSearchParameters
    {
        ITextSearchOptionString Name { get; set; }
        string DocumentText { get; set; }
        bool IsLockedSource { get; set; }
        ISearchDateRange CheckedInDate { get; set; }
        ISearchDateRange CheckedOutDate { get; set; }
        ISearchListOption CheckedOutByUserList { get; set; }
        ISearchListOption RecordTypeList { get; set; }
        SearchValueType? Agency { get; set; }
        SearchValueType? AgencyApplicant { get; set; }
        SearchValueType? AgencyContact { get; set; }
        SearchValueType? Applicant { get; set; }
        SearchValueType? CompanyContact { get; set; }
        SearchValueType? Customer { get; set; }
        SearchValueType? JobContract { get; set; }
        SearchValueType? JobPermanent { get; set; }
        SearchValueType? JobTemporary { get; set; }
        SearchValueType? PlacementContract { get; set; }
        SearchValueType? PlacementPermanent { get; set; }
        SearchValueType? PlacementTemporary { get; set; }
        SearchValueType? PreRegApplicant { get; set; }
        SearchValueType? Supplier { get; set; }
        SearchValueType? SupplierContact { get; set; }
        SearchValueType? UmbrellaCompany { get; set; }
        SearchValueType? UmbrellaContact { get; set; }
    }
}
