using System;
using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface ITermsSentAuditHistoryDto : ICommonDataTransferObject
    {
            /// <summary>
        /// SourceTableId with SourceRecordId identifies the record whose terms were sent.
        /// </summary>
        int SourceTableId { get; set; }
        int SourceRecordId { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue.
        /// </summary>
        DateTime SentDateTime { get; set; }
}
}
