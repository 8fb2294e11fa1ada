/*
 * Maps compliance record links, each pairing a compliance item id with a table and a record id,
 * between select rows, DTOs and business objects. All three methods copy the same three fields and
 * convert only the table number, casting it between int and DramevioTableId.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.Compliance.BusinessObjects;
using Ixledor.Dramevio.Compliance.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Compliance.Adaptors
{
    public class ComplianceRecordLinkAdaptor : CommonWorkspaceAdaptor<IComplianceRecordLink, IComplianceRecordLinkSelectDto, IComplianceRecordLinkDto>
    {
        public override IComplianceRecordLink CreateBusinessObject(IComplianceRecordLinkSelectDto item)
        {
            // TableId is cast straight to DramevioTableId, so an unrecognised table number passes
            // through unchecked.
            return new ComplianceRecordLink
            {
                ComplianceItemId = item.ComplianceItemId,
                TableId = (DramevioTableId)item.TableId,
                RecordId = item.RecordId
            };
        }

        /// <summary>
        /// Matches the select-row mapping exactly because both inputs carry the same three fields,
        /// so a change to one mapping should go to the other as well.
        /// </summary>
        public override IComplianceRecordLink CreateBusinessObjectFromDto(IComplianceRecordLinkDto item)
        {
            return new ComplianceRecordLink
            {
                ComplianceItemId = item.ComplianceItemId,
                TableId = (DramevioTableId)item.TableId,
                RecordId = item.RecordId
            };
        }

        /// <summary>
        /// The int cast turns the table enum back into the plain number the DTO holds.
        /// </summary>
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
