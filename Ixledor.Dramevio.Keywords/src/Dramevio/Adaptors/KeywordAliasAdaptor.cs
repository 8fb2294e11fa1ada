/*
 * Maps keyword aliases between the select DTO, the KeywordAlias business object and the writable
 * DTO. Each of the three methods copies only KeywordId and Name, so all three shapes carry the
 * same two fields.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class KeywordAliasAdaptor : CommonWorkspaceAdaptor<IKeywordAlias, IKeywordAliasSelectDto, IKeywordAliasDto>
    {
        public override IKeywordAlias CreateBusinessObject(IKeywordAliasSelectDto item)
        {
            return new KeywordAlias
            {
                KeywordId = item.KeywordId,
                Name = item.Name,
            };
        }

        /// <summary>
        /// This is identical to CreateBusinessObject apart from the source interface. Any new alias
        /// field has to be added in all three methods to survive every conversion.
        /// </summary>
        public override IKeywordAlias CreateBusinessObjectFromDto(IKeywordAliasDto item)
        {
            return new KeywordAlias {
                KeywordId = item.KeywordId,
                Name = item.Name,
            };
        }

        public override IKeywordAliasDto CreateDataTransferObject(IKeywordAlias item)
        {
            return new KeywordAliasDto
            {
                KeywordId = item.KeywordId,
                Name = item.Name,
            };
        }
    }
}
