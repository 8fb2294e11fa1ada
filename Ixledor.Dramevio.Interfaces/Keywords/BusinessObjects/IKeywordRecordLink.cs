using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects
{
    public interface IKeywordRecordLink : ICommonBusinessObject, IBusinessObjectXElementRow
    {
        int? KeywordCategoryId { get; set; }
        int RecordId { get; set; }
    }
}
