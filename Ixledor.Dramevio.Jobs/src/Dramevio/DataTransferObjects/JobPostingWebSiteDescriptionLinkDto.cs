/*
 * Links a job description to a job posting website by their two ids, with an active flag that
 * reads false when unset.
 */
using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class JobPostingWebSiteDescriptionLinkDto: CommonDataTransferObject, IJobPostingWebSiteDescriptionLinkDto
    {
        #region IJobPostingWebSiteDescriptionLinkDTO Members

        public Int32 JobPostingWebSiteId { get; set; }
        public Int32 JobDescriptionId { get; set; }
        public bool IsActive { get; set; }

        #endregion
    }
}
