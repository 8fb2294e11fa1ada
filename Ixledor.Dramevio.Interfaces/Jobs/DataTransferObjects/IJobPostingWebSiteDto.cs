using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IJobPostingWebSiteDto : ICommonDataTransferObject
    {
            string Name { get; set; }
        bool IsActive { get; set; }
        string Description { get; set; }
        int? LanguageId { get; set; }
}
}
