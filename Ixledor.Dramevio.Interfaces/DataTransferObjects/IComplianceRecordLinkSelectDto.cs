using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IComplianceRecordLinkSelectDto : ICommonDataTransferObject
    {
            int ComplianceItemId { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
}
}
