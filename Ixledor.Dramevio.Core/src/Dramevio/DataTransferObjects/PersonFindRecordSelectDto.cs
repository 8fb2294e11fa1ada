/*
 * Carries one row of a person lookup result: the person key, an optional company contact, company
 * and job title, the name parts, one address, post code, telephone, email and web address, and an
 * optional status colour. It holds data only and adds no behaviour.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Dramevio.Interfaces.DataTransferObjects;

    public class PersonFindRecordSelectDto : Ixledor.Common.DataTransferObjects.CommonDataTransferObject, IPersonFindRecordSelectDto
    {
        public int PersonId { get; set; }

        public int? CompanyContactId { get; set; }

        public int? CompanyId { get; set; }

        public string CompanyName { get; set; }

        public string JobTitle { get; set; }

        public string Title { get; set; }

        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public string LastName { get; set; }

        public string Address { get; set; }

        public string PostCode { get; set; }

        public string Telephone { get; set; }

        public string EmailAddress { get; set; }

        public string WebAddress { get; set; }

        public int? StatusColour { get; set; }

        /// <summary>
        /// The six Image fields match those on RecordImageDtoConvertible, and each is nullable on
        /// its own, so a row can carry no image data at all.
        /// </summary>
        public DateTime? ImageDateTime { get; set; }

        public int? ImageDocumentFileId { get; set; }

        public int? ImageDocumentId { get; set; }

        public int? ImageRecordId { get; set; }

        public int? ImageTableId { get; set; }

        public int? ImagePermissionGroupId { get; set; }
    }
}
