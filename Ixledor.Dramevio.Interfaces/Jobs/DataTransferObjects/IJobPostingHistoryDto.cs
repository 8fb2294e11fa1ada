using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IJobPostingHistoryDto : ICommonDataTransferObject
    {
            int JobId { get; set; }
        byte PostingProvider { get; set; }
}
}
