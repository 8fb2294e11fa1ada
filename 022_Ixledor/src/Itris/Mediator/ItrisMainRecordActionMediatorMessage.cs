using System;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Interfaces.Sys.Enums;
using Ixledor.Itris.Lib.Common;

namespace Ixledor.Itris.Mediator
{
    /// <summary>
    /// Immutable message naming a main-record action on one table and record; all three values are
    /// fixed at construction.
    /// </summary>
    public class ItrisMainRecordActionMediatorMessage : BaseMediatorMessage
    {
        public ItrisMainRecordActionMediatorMessage(ItrisMainRecordAction action, ItrisTableId tableId, int recordId)
        {
            Action = action;
            TableId = tableId;
            RecordId = recordId;
        }

        public ItrisMainRecordAction Action { get;  }
        public ItrisTableId TableId { get; }
        public int RecordId { get; }
    }
}
