using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects
{
    public interface IJobPostingWebSiteDescriptionLinkDao : IBaseDataAccessObject<IJobPostingWebSiteDescriptionLinkDto>
    {
            /// <summary>
        /// Filters the shared select procedure by link Id to return one link.
        /// </summary>
        IJobPostingWebSiteDescriptionLinkSelectDto SelectFirst(int id);
        /// <summary>
        /// Filters the same select procedure by job description instead, returning every link for
        /// that description.
        /// </summary>
        ICollection<IJobPostingWebSiteDescriptionLinkSelectDto> Select(int jobDescriptionId);
}
}
