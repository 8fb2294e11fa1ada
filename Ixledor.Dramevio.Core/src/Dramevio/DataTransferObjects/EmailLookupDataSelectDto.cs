/*
 * Holds the result of looking up an email address: the matching company, contact, person or user
 * ids, the names and job title found, an access group id, a match flag, and the ids and timestamp
 * of an optional image.
 */
using System;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{

    public class EmailLookupDataSelectDto : IEmailLookupDataSelectDto
    {
        #region Public Properties

        public int? CompanyId { get; set; }
        public int? CompanyContactId { get; set; }
        public string CompanyName { get; set; }
        public string EmailAddress { get; set; }

        public DateTime? ImageDateTime { get; set; }

        public int? ImageDocumentFileId { get; set; }

        public int? ImageDocumentId { get; set; }

        public int? ImageRecordId { get; set; }

        public int? ImageTableId { get; set; }

        public int? ImagePermissionGroupId { get; set; }

        /// <summary>
        /// A plain bool beside nullable ids, so a row can state whether the address matched even
        /// when every id stays null.
        /// </summary>
        public bool IsMatched { get; set; }

        public string JobTitle { get; set; }

        public int? PersonId { get; set; }

        public string PersonTitle { get; set; }
        public string PersonFirstName { get; set; }
        public string PersonMiddleName { get; set; }
        public string PersonLastName { get; set; }
        public int? UserId { get; set; }
        public int? AccessUserGroupId { get; set; }
        #endregion

    }
}
