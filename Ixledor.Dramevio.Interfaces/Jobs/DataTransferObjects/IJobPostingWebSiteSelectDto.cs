using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IJobPostingWebSiteSelectDto : IJobPostingWebSiteDto
    {
        string LanguageName { get; set; }
        string Code { get; set; }
}
}
