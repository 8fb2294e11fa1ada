using Ixledor.Common.Lib.Enums;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface ITermSearchParameters
    {
        ISearchDateRange AgreedDateRange { get; set; }
        ISearchListOption TermsStatusList { get; set; }
        ISearchListOption NegotiatedByUserList { get; set; }
            SearchTermsOption SearchTermOption { get; }
        string SearchStatusIdList { get; }
        SearchValueType SearchStatusListOption { get; }
        string SearchNegotiatedByUserIdList { get; }
        SearchTermsAttachmentOption SearchAttachmentOption { get; }
        DateTime? SearchAgreedFrom { get; }
        DateTime? SearchAgreedTo { get; }
}
}
