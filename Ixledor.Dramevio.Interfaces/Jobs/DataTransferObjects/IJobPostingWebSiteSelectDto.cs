using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IJobPostingWebSiteSelectDto : ICommonDataTransferObject
    {
            string Name { get; set; }
        bool IsActive { get; set; }
        string Description { get; set; }
        int? LanguageId { get; set; }
        string LanguageName { get; set; }
        string Code { get; set; }
}
}
