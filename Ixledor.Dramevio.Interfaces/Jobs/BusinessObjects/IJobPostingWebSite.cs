using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IJobPostingWebSite : ICommonBusinessObject
    {
            /// <summary>
        /// Gets or sets the Name of the web site
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether the web site is active
        /// </summary>
        bool IsActive { get; set; }
        /// <summary>
        /// Gets or sets the Description of the web site
        /// </summary>
        string Description { get; set; }
        /// <summary>
        /// Gets or sets the language id of the job posting web site.
        /// </summary>
        int? LanguageId { get; set; }
}
}
