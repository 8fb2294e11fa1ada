/*
 * Plain property bag for one file held against an applicant. It records the owning ApplicantId,
 * the file type, path, date, extension and comment, the file's text, and the optional time and
 * user of the last text change.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using Ixledor.Dramevio.Lib.Documents;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class ApplicantFile : CommonBusinessObject, IApplicantFile
	{
		public int ApplicantId { get; set; }
		public ApplicantFileType FileType { get; set; }
		public string FilePath { get; set; }
		public DateTime FileDateTime { get; set; }
		public string FileText { get; set; }
		public string FileExtension { get; set; }
		public string Comment { get; set; }
		public DateTime? FileTextModifiedDateTime { get; set; }
		public int? FileTextModifiedUserId { get; set; }
	}
}
