/*
 * Summary of a person linked to a job: a title and name parts, a separate Name string, an optional
 * byte submission level, an optional type list item id and six nullable image fields.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class JobPersonSelectDto: CommonDataTransferObject, IJobPersonSelectDto
    {
        #region IJobPersonSelectDto Members

        public string Title { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// Held separately from the name parts, and nothing here builds it from them.
        /// </summary>
        public string Name { get; set; }
        public byte? SubmissionLevel { get; set; }
        public int? TypeListItemId { get; set; }

        #region IRecordImageSelectDTO Members

        public DateTime? ImageDateTime { get; set; }
        public Int32? ImageDocumentFileId { get; set; }
        public Int32? ImageDocumentId { get; set; }
        public Int32? ImageRecordId { get; set; }
        public Int32? ImageTableId { get; set; }
        public Int32? ImagePermissionGroupId { get; set; }

        #endregion
        #endregion
    }
}
