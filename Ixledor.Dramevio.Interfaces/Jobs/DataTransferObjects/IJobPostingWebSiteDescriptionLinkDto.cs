using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IJobPostingWebSiteDescriptionLinkDto : ICommonDataTransferObject
    {
            int JobPostingWebSiteId { get; set; }
        int JobDescriptionId { get; set; }
        bool IsActive { get; set; }
}
}
