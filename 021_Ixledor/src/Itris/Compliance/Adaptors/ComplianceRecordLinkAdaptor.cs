using Ixledor.Common.Adaptors;
using Ixledor.Itris.Compliance.BusinessObjects;
using Ixledor.Itris.Compliance.DataTransferObjects;
using Ixledor.Itris.Interfaces.BusinessObjects;
using Ixledor.Itris.Interfaces.DataTransferObjects;
using Ixledor.Itris.Lib.Common;

namespace Ixledor.Itris.Compliance.Adaptors
{
    /// <summary>
    /// Maps the link between a compliance item and a record in another table. All three directions
    /// carry the same three fields.
    /// </summary>
    public class ComplianceRecordLinkAdaptor : CommonWorkspaceAdaptor<IComplianceRecordLink, IComplianceRecordLinkSelectDto, IComplianceRecordLinkDto>
    {
        public override IComplianceRecordLink CreateBusinessObject(IComplianceRecordLinkSelectDto item)
        {
            // TableId is cast straight to ItrisTableId, so an unrecognised table number passes
            // through unchecked.
            return new ComplianceRecordLink
            {
                ComplianceItemId = item.ComplianceItemId,
                TableId = (ItrisTableId)item.TableId,
                RecordId = item.RecordId
            };
        }

        public override IComplianceRecordLink CreateBusinessObjectFromDto(IComplianceRecordLinkDto item)
        {
            return new ComplianceRecordLink
            {
                ComplianceItemId = item.ComplianceItemId,
                TableId = (ItrisTableId)item.TableId,
                RecordId = item.RecordId
            };
        }

        public override IComplianceRecordLinkDto CreateDataTransferObject(IComplianceRecordLink item)
        {
            return new ComplianceRecordLinkDto
            {
                ComplianceItemId = item.ComplianceItemId,
                TableId = (int)item.TableId,
                RecordId = item.RecordId
            };
        }
    }
}
