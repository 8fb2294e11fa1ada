/*
 * Mediator message for an activity on one job. The job ID and message type are read-only, while
 * the parent unique ID, target table and record, and submission level are settable.
 */
using System;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public class JobActivityMediatorMessage : BaseMediatorMessage
    {
        public JobActivityMediatorMessage(int jobId, JobActivityMessageType messageType)
        {
            MessageType = messageType;
            JobId = jobId;
        }

        public Guid ParentUniqueId { get; set; }

        public int JobId { get; }
        public JobActivityMessageType MessageType { get; }

        public DramevioTableId TableId { get; set; }
        public int RecordId { get; set; }
        public PersonSubmissionLevelRecordType SubmissionLevel { get; set; }
    }
}
