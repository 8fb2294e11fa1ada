using System;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface ITermsSentAuditHistory : ICommonBusinessObject
    {
            /// <summary>
        /// Together with SourceRecordId, this identifies the record the terms were sent for.
        /// SentDateTime records when they were sent.
        /// </summary>
        DramevioTableId SourceTableId { get; set; }
        int SourceRecordId { get; set; }
        DateTime SentDateTime { get; set; }
}
}
