/*
 * Immutable mediator message naming an action on a main record by table and record id. All three
 * values are set once in the constructor and are read-only afterwards.
 */
using System;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Mediator
{
    public class DramevioMainRecordActionMediatorMessage : BaseMediatorMessage
    {
        public DramevioMainRecordActionMediatorMessage(DramevioMainRecordAction action, DramevioTableId tableId, int recordId)
        {
            Action = action;
            TableId = tableId;
            RecordId = recordId;
        }

        public DramevioMainRecordAction Action { get;  }
        public DramevioTableId TableId { get; }
        public int RecordId { get; }
    }
}
