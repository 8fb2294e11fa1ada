using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects
{
    public interface IComplianceVerificationHistoryDto : ICommonDataTransferObject
    {
        int UserFieldValueId { get; set; }
        byte VerificationStatus { get; set; }
        string Notes { get; set; }
    }
}
