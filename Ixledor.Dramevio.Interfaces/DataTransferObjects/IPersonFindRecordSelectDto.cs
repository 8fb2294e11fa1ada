using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IPersonFindRecordSelectDto : ICommonDataTransferObject
    {
            int PersonId { get; set; }
        int? CompanyContactId { get; set; }
        int? CompanyId { get; set; }
        string CompanyName { get; set; }
        string JobTitle { get; set; }
        string Title { get; set; }
        string FirstName { get; set; }
        string MiddleName { get; set; }
        string LastName { get; set; }
        string Address { get; set; }
        string PostCode { get; set; }
        string Telephone { get; set; }
        string EmailAddress { get; set; }
        string WebAddress { get; set; }
        int? StatusColour { get; set; }
        /// <summary>
        /// The six Image fields travel as a group and match the properties that
        /// RecordImageDtoConvertible turns into a RecordImagePermissionGroup.
        /// </summary>
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
}
}
