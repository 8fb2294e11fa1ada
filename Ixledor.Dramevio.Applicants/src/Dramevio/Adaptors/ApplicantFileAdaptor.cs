/*
 * Converts applicant file records between the select DTO, the plain DTO and the ApplicantFile
 * business object, copying each field one to one. CreateBusinessObject and
 * CreateBusinessObjectFromDto fill the same fields from the two DTO shapes, and
 * CreateDataTransferObject maps back the other way. The only real conversion is the file type,
 * which is a number on the DTO side and an ApplicantFileType enum on the business object. Each
 * method returns null for null input.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using Ixledor.Dramevio.Lib.Documents;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// The type arguments are, in order, the business object, the select DTO and the DTO
    /// interfaces, matching the parameter and return types of the three overrides.
    /// </summary>
    public class ApplicantFileAdaptor : CommonWorkspaceAdaptor<IApplicantFile, IApplicantFileSelectDto, IApplicantFileDto>
    {
        public override IApplicantFile CreateBusinessObject(IApplicantFileSelectDto item)
        {
            // A null input yields null rather than an empty ApplicantFile, so callers must check
            // the result.
            if (item == null)
            {
                return null;
            }

            // The numeric FileType is cast straight to ApplicantFileType, and a C# enum cast does
            // not validate. A number with no named member is kept as is rather than rejected.
            return new ApplicantFile()
            {
                // ICommonBusinessObject
                Id = item.Id,
                // IApplicantFile
                ApplicantId = item.ApplicantId,
                FileType = (ApplicantFileType) item.FileType,
                FilePath = item.FilePath,
                FileDateTime = item.FileDateTime,
                FileText = item.FileText,
                FileExtension = item.FileExtension,
                Comment = item.Comment,
                FileTextModifiedDateTime = item.FileTextModifiedDateTime,
                FileTextModifiedUserId = item.FileTextModifiedUserId,
                // IDramevioCommonBusinessObject
                CreatedUserId = item.CreatedUserId,
                CreatedDateTime = item.CreatedDateTime,
                ModifiedUserId = item.ModifiedUserId,
                ModifiedDateTime = item.ModifiedDateTime
            };
        }

        public override IApplicantFile CreateBusinessObjectFromDto(IApplicantFileDto item)
        {
            if (item == null)
            {
                return null;
            }

            // This fills the same fields as CreateBusinessObject, so a field added to
            // ApplicantFile must be added here, there, and in CreateDataTransferObject.
            return new ApplicantFile()
            {
                // ICommonBusinessObject
                Id = item.Id,
                // IApplicantFile
                ApplicantId = item.ApplicantId,
                FileType = (ApplicantFileType)item.FileType,
                FilePath = item.FilePath,
                FileDateTime = item.FileDateTime,
                FileText = item.FileText,
                FileExtension = item.FileExtension,
                Comment = item.Comment,
                FileTextModifiedDateTime = item.FileTextModifiedDateTime,
                FileTextModifiedUserId = item.FileTextModifiedUserId,
                // IDramevioCommonBusinessObject
                CreatedUserId = item.CreatedUserId,
                CreatedDateTime = item.CreatedDateTime,
                ModifiedUserId = item.ModifiedUserId,
                ModifiedDateTime = item.ModifiedDateTime
            };
        }

        public override IApplicantFileDto CreateDataTransferObject(IApplicantFile item)
        {
            if (item == null)
            {
                return null;
            }

            // FileType goes back to a byte, so a value round-trips unchanged: 3 becomes
            // (ApplicantFileType)3 and then byte 3. Audit and modification fields are copied as
            // they are, with no timestamps or user ids set here.
            return new ApplicantFileDto()
            {
                // ICommonBusinessObject
                Id = item.Id,
                // IApplicantFile
                ApplicantId = item.ApplicantId,
                FileType = (byte)item.FileType,
                FilePath = item.FilePath,
                FileDateTime = item.FileDateTime,
                FileText = item.FileText,
                FileExtension = item.FileExtension,
                Comment = item.Comment,
                FileTextModifiedDateTime = item.FileTextModifiedDateTime,
                FileTextModifiedUserId = item.FileTextModifiedUserId,
                // IDramevioCommonBusinessObject
                CreatedUserId = item.CreatedUserId,
                CreatedDateTime = item.CreatedDateTime,
                ModifiedUserId = item.ModifiedUserId,
                ModifiedDateTime = item.ModifiedDateTime
            };
        }
    }
}
