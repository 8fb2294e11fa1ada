using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects
{
    public interface IApplicantInboxSelectDto : IApplicantInboxDto
    {
        string ProcessByUserFirstName { get; set; }
        string ProcessByUserLastName { get; set; }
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
