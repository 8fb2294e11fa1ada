using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// Maps job descriptions. The select DTO adds language, sign-off user, document details and
    /// count for display; none of these are written back.
    /// </summary>
    public class JobDescriptionAdaptor : CommonWorkspaceAdaptor<IJobDescription, IJobDescriptionSelectDto, IJobDescriptionDto>
    {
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
        /// Objects built from the plain DTO lack language, sign-off and document fields, so callers
        /// must not rely on those here.
        /// </summary>
        public override IJobDescription CreateBusinessObjectFromDto(IJobDescriptionDto item)
        {
            return new JobDescription
            {
                JobId = item.JobId,
                Title = item.Title,
                TextPlain = item.TextPlain,
                TextHtml = item.TextHtml,
                IsPostToWeb = item.IsPostToWeb,
                IsOkToPostToWeb = item.IsOkToPostToWeb
            };
        }

        /// <summary>
        /// Only title, text and the two web posting flags are persisted; language and sign-off
        /// changes on the business object are dropped.
        /// </summary>
        public override IJobDescriptionDto CreateDataTransferObject(IJobDescription item)
        {
            return new JobDescriptionDto
            {
                JobId = item.JobId,
                Title = item.Title,
                TextPlain = item.TextPlain,
                TextHtml = item.TextHtml,
                IsPostToWeb = item.IsPostToWeb,
                IsOkToPostToWeb = item.IsOkToPostToWeb
            };
        }
    }
}
