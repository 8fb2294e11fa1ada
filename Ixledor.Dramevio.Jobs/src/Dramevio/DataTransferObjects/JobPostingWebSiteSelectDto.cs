/*
 * Adds a language name and a code string to JobPostingWebSiteDto for reading, with no logic.
 */
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class JobPostingWebSiteSelectDto: JobPostingWebSiteDto, IJobPostingWebSiteSelectDto
    {
        #region IJobPostingWebSiteSelectDto Members

        public string LanguageName { get; set; }
        public string Code { get; set; }

        #endregion
    }
}
