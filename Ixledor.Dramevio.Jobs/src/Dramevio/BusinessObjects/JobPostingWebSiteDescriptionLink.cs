namespace Ixledor.Dramevio.BusinessObjects
{
    using Ixledor.Common.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;

    /// <summary>
    /// A Business Object class for Job posting web-site description links.
    /// </summary>
    public class JobPostingWebSiteDescriptionLink : CommonBusinessObject, IJobPostingWebSiteDescriptionLink
    {
        #region Public properties

        /// <summary>
        /// Gets or sets the Job poster web-site Id.
        /// </summary>
        public int JobPostingWebSiteId { get; set; }

        /// <summary>
        /// Gets or sets the Job description Id that this web-site was in posted for.
        /// </summary>
        public int JobDescriptionId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this is an active job posting.
        ///</summary>
        public bool IsActive { get; set; }

        #endregion // Public properties
    }
}
