using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IDistributionGroupRecipientSelectDto : ICommonDataTransferObject
    {
            int TableId { get; set; }
        int RecordId { get; set; }
        string Communication { get; set; }
        int SourceType { get; set; }
}
}
