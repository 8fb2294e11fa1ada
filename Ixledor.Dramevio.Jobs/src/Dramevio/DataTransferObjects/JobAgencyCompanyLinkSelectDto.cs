/*
 * Read-side variant of JobAgencyCompanyLinkDto. It inherits every base property and adds a company
 * name, two submission counts and six nullable image fields. All of them are plain auto-properties
 * with no logic or validation.
 */
using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class JobAgencyCompanyLinkSelectDto: JobAgencyCompanyLinkDto, IJobAgencyCompanyLinkSelectDto
    {
        public String CompanyName { get; set; }
        public Int32 JobSubmissionCount { get; set; }
        public Int32 TierSubmissionCount { get; set; }

        #region IRecordImageSelectDTO Members

        /// <summary>
        /// These image values are nullable, so an object without an image leaves all six null.
        /// </summary>
        public DateTime? ImageDateTime { get; set; }
        public Int32? ImageDocumentFileId { get; set; }
        public Int32? ImageDocumentId { get; set; }
        public Int32? ImageRecordId { get; set; }
        public Int32? ImageTableId { get; set; }
        public Int32? ImagePermissionGroupId { get; set; }

        #endregion
    }
}
