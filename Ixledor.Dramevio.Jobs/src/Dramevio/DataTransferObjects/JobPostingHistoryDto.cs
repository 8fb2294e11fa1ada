/*
 * Records a job id and a byte posting provider on top of the common transfer-object base.
 */
using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class JobPostingHistoryDto: CommonDataTransferObject, IJobPostingHistoryDto
    {
        #region IJobPostingHistoryDTO Members

        public Int32 JobId { get; set; }

        /// <summary>
        /// A Byte, so 0 to 255, and no provider values are defined here.
        /// </summary>
        public Byte PostingProvider { get; set; }

        #endregion
    }
}
