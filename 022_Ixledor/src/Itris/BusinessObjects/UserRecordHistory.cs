using Ixledor.Common.BusinessObjects;
using Ixledor.Itris.Interfaces.BusinessObjects;
using Ixledor.Itris.Lib.Common;

namespace Ixledor.Itris.BusinessObjects
{
    /// <summary>
    /// One entry in a user's record history; RecordOrder gives its position among the user's
    /// entries.
    /// </summary>
    public class UserRecordHistory : CommonBusinessObject, IUserRecordHistory
    {
        public UserRecordHistoryType UserRecordHistoryType { get; set; }

        public int RecordId { get; set; }

        public ItrisTableId TableId { get; set; }

        public int RecordOrder { get; set; }
    }
}
