namespace Ixledor.Dramevio.BusinessObjects
{
    using Ixledor.Common.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;

    /// <summary>
    /// Class dato for Job Posting Web Sites
    /// </summary>
    public class JobPostingWebSite : CommonBusinessObject, IJobPostingWebSite
    {
        #region IJobPostingWebSite

        /// <summary>
        /// Gets or sets the Name of the web site
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the web site is active
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets the Description of the web site
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the language id of the job posting web site.
        /// </summary>
        public int? LanguageId { get; set; }

        /// <summary>
        /// Gets or sets the language Name
        /// </summary>
        public string LanguageName { get; set; }

        /// <summary>
        /// Gets or sets the code of the job posting web site.
        /// </summary>
        public string Code { get; set; }

        #endregion
    }
}
