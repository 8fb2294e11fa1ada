using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects
{
    public interface IApplicantFileSelectDto : ICommonDataTransferObject
    {
        /// <summary>
        /// Repeats ApplicantFileDto's members rather than inheriting them; a field added there must
        /// be added here too.
        /// </summary>
        int ApplicantId { get; set; }
        byte FileType { get; set; }
        string FilePath { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue.
        /// </summary>
        DateTime FileDateTime { get; set; }
        string FileText { get; set; }
        string FileExtension { get; set; }
        string Comment { get; set; }
        DateTime? FileTextModifiedDateTime { get; set; }
        int? FileTextModifiedUserId { get; set; }
    }
}
