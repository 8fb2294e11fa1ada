/*
 * Adds an optional associated user field value id to the verification history DTO for select
 * results, where null means no associated value is set.
 */
namespace Ixledor.Dramevio.Compliance.DataTransferObjects
{
    public class ComplianceVerificationHistorySelectDto : Ixledor.Dramevio.Compliance.DataTransferObjects.ComplianceVerificationHistoryDto, Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects.IComplianceVerificationHistorySelectDto
    {
        #region Constructors


        #endregion

        #region Properties

        public int? AssociatedUserFieldValueId { get; set; }

        #endregion
    }
}
