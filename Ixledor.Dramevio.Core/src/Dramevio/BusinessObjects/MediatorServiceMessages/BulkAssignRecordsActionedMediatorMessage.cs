/*
 * Announces that a command was applied to many records of one table. The table, command and record
 * ids are fixed at construction.
 */
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Lib.Common;
using System.Collections.Generic;
using System.Linq;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
  public class BulkAssignRecordsActionedMediatorMessage : BaseMediatorMessage
  {
    public BulkAssignRecordsActionedMediatorMessage(DramevioTableId tableId, DramevioApplicationCommand commandAction, IEnumerable<int> recordIdList)
    {
      TableId = tableId;
      CommandAction = commandAction;
      // ToList copies the ids once, so later changes to the caller's sequence don't reach the
      // message.
      RecordIdList = recordIdList.ToList();
    }
    public DramevioTableId TableId { get; }
    public DramevioApplicationCommand CommandAction { get; }
    public List<int> RecordIdList { get; }
  }
}
