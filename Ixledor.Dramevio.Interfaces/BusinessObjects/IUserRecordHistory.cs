using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface IUserRecordHistory : ICommonBusinessObject
    {
            UserRecordHistoryType UserRecordHistoryType { get; set; }
        int RecordId { get; set; }
        DramevioTableId TableId { get; set; }
}
}
