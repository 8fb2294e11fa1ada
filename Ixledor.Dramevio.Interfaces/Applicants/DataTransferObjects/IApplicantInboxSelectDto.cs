using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects
{
    public interface IApplicantInboxSelectDto : ICommonDataTransferObject
    {
            /// <summary>
        /// Both person ids are nullable, so an inbox item can exist with neither set.
        /// </summary>
        int? InboundPersonId { get; set; }
        int? PersonId { get; set; }
        string Payload { get; set; }
        /// <summary>
        /// Stored as a byte, so status values range from 0 to 255.
        /// </summary>
        byte Status { get; set; }
        int? ProcessUserId { get; set; }
        string ProcessByUserFirstName { get; set; }
        string ProcessByUserLastName { get; set; }
        string Title { get; set; }
        string FirstName { get; set; }
        string MiddleName { get; set; }
        string LastName { get; set; }
        /// <summary>
        /// Nullable byte, so null stays apart from any stored value from 0 to 255.
        /// </summary>
        byte? RegistrationType { get; set; }
        int? ContactId { get; set; }
        /// <summary>
        /// Inherits all inbox fields, so this set only adds the extra selected columns.
        /// </summary>
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? StatusColour { get; set; }
}
}
