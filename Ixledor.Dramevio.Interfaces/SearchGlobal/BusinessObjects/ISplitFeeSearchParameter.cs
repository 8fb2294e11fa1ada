using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface ISplitFeeSearchParameter
    {
        ISearchListOption SplitByUserList { get; set; }
            string IdStringList { get; }
        int? SearchCompanyId { get; }
}
}
