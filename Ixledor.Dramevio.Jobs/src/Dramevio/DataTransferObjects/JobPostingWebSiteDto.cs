/*
 * Describes a job posting website: a name, an active flag, a description, and an optional language
 * id that is null when no language is set.
 */
using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class JobPostingWebSiteDto: CommonDataTransferObject, IJobPostingWebSiteDto
    {
        #region IJobPostingWebSiteDTO Members

        public string Name { get; set; }
        public bool IsActive { get; set; }
        public string Description { get; set; }
        public Int32? LanguageId { get; set; }

        #endregion
    }
}
