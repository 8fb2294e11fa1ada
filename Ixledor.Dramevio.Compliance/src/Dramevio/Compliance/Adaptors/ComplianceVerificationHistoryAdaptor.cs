/*
 * Converts verification history entries, each a status and notes attached to a user field value,
 * between the select row, the business object and the transfer object. The status travels as a
 * number: it is cast to ComplianceVerificationStatus on the way in and narrowed to byte on the way
 * out. Only the select row path carries AssociatedUserFieldValueId.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.Compliance.BusinessObjects;
using Ixledor.Dramevio.Compliance.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Compliance.Adaptors
{
    /// <summary>
    /// Maps verification decisions recorded against a user field value.
    /// </summary>
    public class ComplianceVerificationHistoryAdaptor : CommonWorkspaceAdaptor<IComplianceVerificationHistory, IComplianceVerificationHistorySelectDto, IComplianceVerificationHistoryDto>
    {
        /// <summary>
        /// This is the only mapping here that sets AssociatedUserFieldValueId, and the status is
        /// cast without a range check.
        /// </summary>
        public override IComplianceVerificationHistory CreateBusinessObject(IComplianceVerificationHistorySelectDto item)
        {
            return new ComplianceVerificationHistory
            {
                UserFieldValueId = item.UserFieldValueId,
                VerificationStatus = (ComplianceVerificationStatus)item.VerificationStatus,
                Notes = item.Notes,
                AssociatedUserFieldValueId = item.AssociatedUserFieldValueId
            };
        }

        /// <summary>
        /// AssociatedUserFieldValueId is left unset, so an object built here lacks the link a
        /// select row would supply.
        /// </summary>
        public override IComplianceVerificationHistory CreateBusinessObjectFromDto(IComplianceVerificationHistoryDto item)
        {
            return new ComplianceVerificationHistory
            {
                UserFieldValueId = item.UserFieldValueId,
                VerificationStatus = (ComplianceVerificationStatus)item.VerificationStatus,
                Notes = item.Notes
            };
        }

        /// <summary>
        /// Writes the same three fields the DTO path reads, so an associated value id loaded from a
        /// select row is not carried into the DTO.
        /// </summary>
        public override IComplianceVerificationHistoryDto CreateDataTransferObject(IComplianceVerificationHistory item)
        {
            return new ComplianceVerificationHistoryDto
            {
                UserFieldValueId = item.UserFieldValueId,
                VerificationStatus = (byte)item.VerificationStatus,
                Notes = item.Notes
            };
        }
    }
}
