/*
 * Converts job description records among three shapes by overriding the shared workspace adaptor:
 * a select DTO read for display, a business object, and a plain DTO used for writing. The select
 * path copies all fourteen fields, while the other two paths copy the same eight, so a business
 * object passed through CreateDataTransferObject drops its sign-off names and document details.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// Maps job descriptions. The select DTO adds the sign-off user's name, document details and
    /// count for display; none of these are written back.
    /// </summary>
    public class JobDescriptionAdaptor : CommonWorkspaceAdaptor<IJobDescription, IJobDescriptionSelectDto, IJobDescriptionDto>
    {
        /// <summary>
        /// Every field the select DTO offers is copied, so a field added to that DTO must also be
        /// added here or it stays at its default value.
        /// </summary>
        public override IJobDescription CreateBusinessObject(IJobDescriptionSelectDto item)
        {
            return new JobDescription
            {
                JobId = item.JobId,
                Title = item.Title,
                TextPlain = item.TextPlain,
                TextHtml = item.TextHtml,
                LanguageId = item.LanguageId,
                SignedOffByUserId = item.SignedOffByUserId,
                SignedOffByUserFirstName = item.SignedOffByUserFirstName,
                SignedOffByUserLastName = item.SignedOffByUserLastName,
                IsPostToWeb = item.IsPostToWeb,
                IsOkToPostToWeb = item.IsOkToPostToWeb,
                DocumentCount = item.DocumentCount,
                DocumentName = item.DocumentName,
                DocumentFileName = item.DocumentFileName,
                DocumentFileId = item.DocumentFileId
            };
        }

        /// <summary>
        /// Objects built from the plain DTO lack the document fields, so callers must not rely on
        /// those here.
        /// </summary>
        public override IJobDescription CreateBusinessObjectFromDto(IJobDescriptionDto item)
        {
            // SignedOffByUserId is kept, but the signer's first and last names stay at their
            // defaults, so showing the signer needs a reload through the select path.
            return new JobDescription
            {
                JobId = item.JobId,
                Title = item.Title,
                TextPlain = item.TextPlain,
                TextHtml = item.TextHtml,
                LanguageId = item.LanguageId,
                SignedOffByUserId = item.SignedOffByUserId,
                IsPostToWeb = item.IsPostToWeb,
                IsOkToPostToWeb = item.IsOkToPostToWeb
            };
        }

        /// <summary>
        /// Copies exactly the fields CreateBusinessObjectFromDto reads, so a round trip through the
        /// plain DTO keeps these eight values. A field added to one of the two methods should be
        /// added to the other.
        /// </summary>
        public override IJobDescriptionDto CreateDataTransferObject(IJobDescription item)
        {
            return new JobDescriptionDto
            {
                JobId = item.JobId,
                Title = item.Title,
                TextPlain = item.TextPlain,
                TextHtml = item.TextHtml,
                LanguageId = item.LanguageId,
                SignedOffByUserId = item.SignedOffByUserId,
                IsPostToWeb = item.IsPostToWeb,
                IsOkToPostToWeb = item.IsOkToPostToWeb
            };
        }
    }
}
