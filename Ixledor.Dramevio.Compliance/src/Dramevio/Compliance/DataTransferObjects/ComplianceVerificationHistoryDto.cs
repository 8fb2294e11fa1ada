/*
 * Records one verification entry for a user field value: the value's id, a byte status code and
 * free-text notes, plus the inherited common fields.
 */
namespace Ixledor.Dramevio.Compliance.DataTransferObjects
{
    public class ComplianceVerificationHistoryDto : Ixledor.Common.DataTransferObjects.CommonDataTransferObject, Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects.IComplianceVerificationHistoryDto
    {
        #region Constructors


        #endregion

        #region Properties

        public int UserFieldValueId { get; set; }
		
        public byte VerificationStatus { get; set; }
		
        public string Notes { get; set; }
		
        #endregion
    }
}
