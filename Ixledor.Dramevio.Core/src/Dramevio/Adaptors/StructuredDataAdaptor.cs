/*
 * Moves stored document file content between the select DTO, the DTO and the business object. The
 * file id and content are kept as they are, and only the parser code is converted: it becomes
 * CvParserType on the way in and is narrowed to a byte on the way out.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
    public class StructuredDataAdaptor : CommonWorkspaceAdaptor<IStructuredData, IStructuredDataSelectDto, IStructuredDataDto>
    {
        /// <summary>
        /// Shares its mapping with CreateBusinessObjectFromDto. An undefined parser code is kept as
        /// an unnamed CvParserType value rather than rejected.
        /// </summary>
        public override IStructuredData CreateBusinessObject(IStructuredDataSelectDto item)
        {
            return new StructuredData
                   {
                       DocumentFileId = item.DocumentFileId,
                       FileContent = item.FileContent,
                       Parser = (CvParserType)item.Parser
                   };
        }

        public override IStructuredData CreateBusinessObjectFromDto(IStructuredDataDto item)
        {
            return new StructuredData
                   {
                       DocumentFileId = item.DocumentFileId,
                       FileContent = item.FileContent,
                       Parser = (CvParserType)item.Parser
                   };
        }

        /// <summary>
        /// The parser is written as a byte, so the enum's values must fit 0–255 to be stored
        /// unchanged.
        /// </summary>
        public override IStructuredDataDto CreateDataTransferObject(IStructuredData item)
        {
            return new StructuredDataDto
                   {
                       DocumentFileId = item.DocumentFileId,
                       FileContent = item.FileContent,
                       Parser = (byte)item.Parser
                   };
        }
    }
}
