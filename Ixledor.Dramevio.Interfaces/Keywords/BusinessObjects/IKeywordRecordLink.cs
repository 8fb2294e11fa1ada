using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects
{
    public interface IKeywordRecordLink : ICommonBusinessObject, IBusinessObjectXElementRow
    {
        int? KeywordCategoryId { get; set; }
        int RecordId { get; set; }
            DramevioTableId TableId { get; set; }
        int KeywordId { get; set; }
        int? CombinedKeywordCategoryId { get; set; }
        int? CombinedKeywordId { get; set; }
        DateTime? StartDate { get; set; }
        decimal Strength { get; set; }
        string CombinedKeywordName { get; set; }
        string CombinedKeywordDescription { get; set; }
        string CombinedKeywordCategoryName { get; set; }
        string KeywordName { get; set; }
        string KeywordCategoryName { get; set; }
        int? LifetimeDays { get; set; }
}
}
