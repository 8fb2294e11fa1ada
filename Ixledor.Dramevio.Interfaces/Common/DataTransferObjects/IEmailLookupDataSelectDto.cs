using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IEmailLookupDataSelectDto
    {
            int? CompanyId { get; set; }
        int? CompanyContactId { get; set; }
        string CompanyName { get; set; }
        string EmailAddress { get; set; }
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
        /// <summary>
        /// False when no record matched the address, so the id fields may then all be null.
        /// </summary>
        bool IsMatched { get; set; }
        string JobTitle { get; set; }
        int? PersonId { get; set; }
        string PersonTitle { get; set; }
        string PersonFirstName { get; set; }
        string PersonMiddleName { get; set; }
        string PersonLastName { get; set; }
        int? UserId { get; set; }
        int? AccessUserGroupId { get; set; }
}
}
