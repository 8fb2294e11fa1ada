/*
 * Mediator message describing an action on a record, identified by a table id of caller-chosen
 * type and an integer record id, and optionally on a sub record in a sub table. The first
 * constructor leaves SubRecordId null and SubTableId at its type's default, so
 * SubRecordId.HasValue tells the two shapes apart. The remaining settable properties tune how
 * receivers react.
 */
using Ixledor.Common.Lib.Enums.Mediator;

namespace Ixledor.Common.Lib.Infrastructure.Mediator
{
    public class CommonRecordActionMessage<TTableIdType> : BaseMediatorMessage
    {
        public CommonRecordActionMessage(TTableIdType tableId, int recordId, RecordActionMessageType action)
        {
            TableId = tableId;
            RecordId = recordId;
            Action = action;
            SubRecordId = null;
        }

        public CommonRecordActionMessage(TTableIdType tableId, int recordId, RecordActionMessageType action, TTableIdType subTableId, int subRecordId)
        {
            TableId = tableId;
            RecordId = recordId;
            Action = action;
            SubTableId = subTableId;
            SubRecordId = subRecordId;
        }

        public int RecordId { get; set; }

        public TTableIdType TableId { get; set; }

        public RecordActionMessageType Action { get; set; }

        public int? SubRecordId { get; set; }
        public TTableIdType SubTableId { get; set; }

        /// <summary>
        /// Starts true, unlike ReloadRecordIfOpen and RefreshSubRecord, which start false.
        /// </summary>
        public bool MakeCurrent { get; set; } = true;
        public object AffectedRecord { get; set; }
        public int? Section { get; set; }
        public bool RefreshSubRecord { get; set; }

        /// <summary>
        /// If a record is open with same type and id, re-load data to database
        /// </summary>
        public bool ReloadRecordIfOpen { get; set; } = false;
    }
}
