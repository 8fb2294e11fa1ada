using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface ICommentSearchParameters : IBaseSearchParameters
    {
        ITextSearchOptionString CommentText { get; set; }
        bool IsLockedSource { get; set; }
        SearchValueType? CurrentContact { get; set; }
        SearchValueType? ProspectContact { get; set; }
        SearchValueType? IncludeComments { get; set; }
        SearchValueType? IncludeAutoComments { get; set; }
        SearchValueType? IncludeConversations { get; set; }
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
