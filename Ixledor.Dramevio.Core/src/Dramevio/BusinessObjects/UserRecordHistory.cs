/*
 * Plain record of one entry in a user's record history, naming the table, the record, the history
 * type and an order value, with no logic of its own.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class UserRecordHistory : CommonBusinessObject, IUserRecordHistory
    {
        public UserRecordHistoryType UserRecordHistoryType { get; set; }

        public int RecordId { get; set; }

        public DramevioTableId TableId { get; set; }

        public int RecordOrder { get; set; }
    }
}
