using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IJobPostingWebSiteDescriptionLink : ICommonBusinessObject
    {
            /// <summary>
        /// Gets or sets the Job poster web-site Id.
        /// </summary>
        int JobPostingWebSiteId { get; set; }
        /// <summary>
        /// Gets or sets the Job description Id that this web-site was in posted for.
        /// </summary>
        int JobDescriptionId { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this is an active job posting.
        ///</summary>
        bool IsActive { get; set; }
}
}
