using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Documents;
using System;

namespace Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects
{
    public interface IApplicantFile : ICommonBusinessObject
    {
        int ApplicantId { get; set; }
        ApplicantFileType FileType { get; set; }
        string FilePath { get; set; }
        DateTime FileDateTime { get; set; }
        string FileText { get; set; }
        string FileExtension { get; set; }
        string Comment { get; set; }
        DateTime? FileTextModifiedDateTime { get; set; }
        int? FileTextModifiedUserId { get; set; }
    }
}
