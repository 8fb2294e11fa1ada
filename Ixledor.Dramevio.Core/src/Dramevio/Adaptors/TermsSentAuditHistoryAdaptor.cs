/*
 * Maps terms-sent audit entries between the select DTO, the DTO and the business object, copying
 * the source record id and sent time unchanged. The source table code is the only converted field:
 * it becomes DramevioTableId on the way in and int on the way out, so a round trip returns the
 * same number.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// Records when terms were sent for a source record; the source table is held as
    /// DramevioTableId and stored as int.
    /// </summary>
    public class TermsSentAuditHistoryAdaptor : CommonWorkspaceAdaptor<ITermsSentAuditHistory, ITermsSentAuditHistorySelectDto, ITermsSentAuditHistoryDto>
    {
        /// <summary>
        /// Identical to CreateBusinessObjectFromDto except for the source type. The table cast
        /// accepts any int, including values with no named DramevioTableId member.
        /// </summary>
        public override ITermsSentAuditHistory CreateBusinessObject(ITermsSentAuditHistorySelectDto item)
        {
            return new TermsSentAuditHistory
                   {
                       SourceTableId = (DramevioTableId)item.SourceTableId,
                       SourceRecordId = item.SourceRecordId,
                       SentDateTime = item.SentDateTime
                   };
        }

        public override ITermsSentAuditHistory CreateBusinessObjectFromDto(ITermsSentAuditHistoryDto item)
        {
            return new TermsSentAuditHistory
                   {
                       SourceTableId = (DramevioTableId)item.SourceTableId,
                       SourceRecordId = item.SourceRecordId,
                       SentDateTime = item.SentDateTime
                   };
        }

        /// <summary>
        /// Produces a DTO with the same three fields. SentDateTime is neither set nor adjusted
        /// here, so the caller must supply it on the business object.
        /// </summary>
        public override ITermsSentAuditHistoryDto CreateDataTransferObject(ITermsSentAuditHistory item)
        {
            return new TermsSentAuditHistoryDto
                   {
                       SourceTableId = (int)item.SourceTableId,
                       SourceRecordId = item.SourceRecordId,
                       SentDateTime = item.SentDateTime
                   };
        }
    }
}
