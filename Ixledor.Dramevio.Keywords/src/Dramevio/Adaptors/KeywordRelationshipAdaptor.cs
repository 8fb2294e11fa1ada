/*
 * Maps parent-child links between two keywords, each given by its id. The select row also carries
 * both keywords' names for display, and only CreateBusinessObject copies them. The conversions to
 * and from the writable DTO carry just ChildKeywordId and ParentKeywordId.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class KeywordRelationshipAdaptor : CommonWorkspaceAdaptor<IKeywordRelationship, IKeywordRelationshipSelectDto, IKeywordRelationshipDto>
    {
        public override IKeywordRelationship CreateBusinessObject(IKeywordRelationshipSelectDto item)
        {
            return new KeywordRelationship
            {
                ChildKeywordId = item.ChildKeywordId,
                ChildKeywordName = item.ChildKeywordName,
                ParentKeywordId = item.ParentKeywordId,
                ParentKeywordName = item.ParentKeywordName
            };
        }

        /// <summary>
        /// ChildKeywordName and ParentKeywordName are not set, so a relationship built from a DTO
        /// has no names until it is built from a select row.
        /// </summary>
        public override IKeywordRelationship CreateBusinessObjectFromDto(IKeywordRelationshipDto item)
        {
            return new KeywordRelationship {
                ChildKeywordId = item.ChildKeywordId,
                ParentKeywordId = item.ParentKeywordId
            };
        }

        public override IKeywordRelationshipDto CreateDataTransferObject(IKeywordRelationship item)
        {
            return new KeywordRelationshipDto
            {
                ChildKeywordId = item.ChildKeywordId,
                ParentKeywordId = item.ParentKeywordId
            };
        }
    }
}
