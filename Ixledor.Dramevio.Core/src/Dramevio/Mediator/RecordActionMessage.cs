/*
 * Mediator message describing an action on a record, with its source and parent ids. It also holds
 * a list where receivers can mark which table, record and tag combinations they have already
 * handled.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums.Mediator;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Mediator
{
    public class RecordActionMessage : BaseMediatorMessage
    {
        public RecordActionMessage(RecordActionMessageType action, DramevioTableId tableId, ICommonBusinessObject record)
        {
            Action = action;
            Record = record;
            TableId = tableId;
        }

        public RecordActionMessageType Action { get; set; }

        public DramevioTableId SourceTableId { get; set; }
        public int? SourceRecordId { get; set; }

        public DramevioTableId TableId { get; }

        public ICommonBusinessObject Record { get; }
        public int ParentRecordId { get; set; }
        public  DramevioTableId ParentTableId { get; set; }

        /// <summary>
        /// Stays null until the first AddProcessedRecord creates it. The private setter means only
        /// this class replaces the list.
        /// </summary>
        public List<TableRecordId> RecordsProcessed { get; private set; }
        public object AdditionalData { get; set; }

        public  bool IsRecordProcessed(DramevioTableId tableId, int recordId, object tag)
        {
            if (RecordsProcessed == null)
            {
                return false;
            }

            foreach (var recordAndTable in RecordsProcessed)
            {
                // Matches on table, id and tag together. Tags are compared with object.Equals, so
                // two null tags match, but an entry added with a tag does not match a lookup with
                // a null tag.
                if (recordAndTable.TableId == tableId && recordAndTable.RecordId == recordId && Equals(tag, recordAndTable.Tag))
                {
                    return true;
                }
            }

            return false;
        }

        public   void AddProcessedRecord(DramevioTableId tableId, int recordId, object tag = null)
        {
            if (RecordsProcessed == null)
            {
                RecordsProcessed = new List<TableRecordId>();
            }

            // No duplicate check is made, so the same combination can be added more than once.
            RecordsProcessed.Add(new TableRecordId() {TableId = tableId, RecordId = recordId, Tag = tag});
        }
    }
}
