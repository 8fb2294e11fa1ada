/*
 * Records that terms were sent for a source record, identified by table id and record id, at
 * SentDateTime.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.DataTransferObjects;

    public partial class TermsSentAuditHistoryDto : CommonDataTransferObject, ITermsSentAuditHistoryDto
    {
        public int SourceTableId
        {
            get;
            set;
        }

        public int SourceRecordId
        {
            get;
            set;
        }

        /// <summary>
        /// SentDateTime is non-nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime SentDateTime
        {
            get;
            set;
        }
    }
}
