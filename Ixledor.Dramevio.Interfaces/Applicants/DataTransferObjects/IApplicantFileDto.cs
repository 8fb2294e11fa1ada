using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects
{
    public interface IApplicantFileDto : ICommonDataTransferObject
    {
        int ApplicantId { get; set; }
        /// <summary>
        /// Stored as a byte, so file types range from 0 to 255.
        /// </summary>
        byte FileType { get; set; }
        string FilePath { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        DateTime FileDateTime { get; set; }
        string FileText { get; set; }
        string FileExtension { get; set; }
        string Comment { get; set; }
        /// <summary>
        /// Nullable, so null can stand for no recorded edit of the text.
        /// </summary>
        DateTime? FileTextModifiedDateTime { get; set; }
        int? FileTextModifiedUserId { get; set; }
    }
}
