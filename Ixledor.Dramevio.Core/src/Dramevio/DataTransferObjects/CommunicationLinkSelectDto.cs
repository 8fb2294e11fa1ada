/*
 * Extends a communication link with read-side fields: optional image ids and timestamp, the
 * content, and the person or company names.
 */
using System;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class CommunicationLinkSelectDto : CommunicationLinkDto, ICommunicationLinkSelectDto
    {
        #region Public Properties

        /// <summary>
        /// All image fields are nullable, so a link with no image can leave every one of them
        /// empty.
        /// </summary>
        public DateTime? ImageDateTime { get; set; }
        public int? ImageDocumentFileId { get; set; }
        public int? ImageDocumentId { get; set; }
        public int? ImageRecordId { get; set; }
        public int? ImageTableId { get; set; }
        public int? ImagePermissionGroupId { get; set; }
        
        public string Content { get; set; }
        public string PersonFirstName { get; set; }
        public string PersonLastName { get; set; }
        public string CompanyName { get; set; }
        #endregion
    }
}
