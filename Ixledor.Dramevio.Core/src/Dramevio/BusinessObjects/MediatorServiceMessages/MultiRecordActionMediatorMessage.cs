/*
 * Mediator message applying an application command to a set of records from one source table. The
 * constructor copies the record IDs and optional parent check data into new lists, and settable
 * properties add search, group, job, company, associated-table and content context.
 */
using System.Collections.Generic;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public class MultiRecordActionMediatorMessage : BaseMediatorMessage
    {
        public MultiRecordActionMediatorMessage(DramevioApplicationCommand command, DramevioTableId sourceTableId, IEnumerable<int> recordIds, DramevioTableId associatedTableId = DramevioTableId.Undefined, IEnumerable<IBulkEmailCheckData> parentRecordIds = null)
        {
            AssociatedTableId = associatedTableId;
            SourceRecordIdList = new List<int>();
            // ParentRecordIdList stays null when no parent data is passed, so receivers must tell
            // null apart from an empty list.
            ParentRecordIdList = null;

            // A null recordIds gives an empty list rather than null; the IDs are copied now, so
            // later changes to the caller's sequence do not reach this message.
            if (recordIds != null)
                foreach (var d in recordIds)
                    SourceRecordIdList.Add(d);

            if (parentRecordIds != null)
            {
                ParentRecordIdList = new List<IBulkEmailCheckData>();
                ParentRecordIdList.AddRange(parentRecordIds);
            }

            SourceTableId = sourceTableId;
            Command = command;
        }

        public DramevioApplicationCommand Command { get; private set; }

        public List<int> SourceRecordIdList { get; private set; }
        public List<IBulkEmailCheckData> ParentRecordIdList { get; private set; }
        public DramevioTableId SourceTableId { get; private set; }

        public int? SearchId { get; set; }
        
        public int? RecordGroupId { get; set; }

        public int? JobId { get; set; }
        public string JobTitle { get; set; }

        public string CompanyName { get; set; }
        
        public DramevioTableId AssociatedTableId { get; set; }

        public string SingleCommunicationContent { get; set; }

        public object ViewModelObject { get; set; }
    }
}
