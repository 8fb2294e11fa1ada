using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IComplianceRecordLinkDto : ICommonDataTransferObject
    {
        int ComplianceItemId { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
    }
}
