/*
 * Converts community post links between three shapes: the select DTO, the ICommunityPostLink
 * business object and the plain DTO. CreateBusinessObject fills the business object with the link
 * columns and with display data for the linked record, such as names, job title, industry, image
 * and status colour. CreateBusinessObjectFromDto copies only the link columns, so those display
 * properties stay at their defaults. CreateDataTransferObject turns the business object back into
 * a DTO. Integer codes become enums on the way in and ints on the way out, and a table id that is
 * absent stays null.
 */
using System.Collections.Generic;

using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class CommunityPostLinkAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<ICommunityPostLink, ICommunityPostLinkSelectDto, ICommunityPostLinkDto>
    {
        /// <summary>
        /// The nested RecordImagePermissionGroup and its RecordImage are always created, even when
        /// every image field on the select DTO is null, so a caller gets an object here rather than
        /// null.
        /// </summary>
        public override ICommunityPostLink CreateBusinessObject(ICommunityPostLinkSelectDto item)
        {
            return new CommunityPostLink
            {
                CommunityPostId = item.CommunityPostId,
                LinkType = (Lib.Common.CommunityPostLinkType)item.LinkType,
                AssociatedTableId = item.AssociatedTableId != null ? (Lib.Common.DramevioTableId)item.AssociatedTableId.GetValueOrDefault() : default(Lib.Common.DramevioTableId?),
                AssociatedRecordId = item.AssociatedRecordId,
                HyperlinkText = item.HyperlinkText,
                HyperlinkUri = item.HyperlinkUri,
                AccessUserGroupId = item.AccessUserGroupId,
                CompanyName = item.CompanyName,
                FirstName = item.FirstName,
                LastName = item.LastName,
                IndustryListItemName = item.IndustryListItemName,
                JobTitle = item.JobTitle,
                RecordImagePermissionGroup = new Lib.Common.RecordImagePermissionGroup
                {
                    RecordImage = new Lib.Common.RecordImage
                    {
                        ImageDateTime = item.ImageDateTime,
                        ImageDocumentFileId = item.ImageDocumentFileId,
                        ImageDocumentId = item.ImageDocumentId,
                        ImageRecordId = item.ImageRecordId,
                        ImageTableId = item.ImageTableId != null ? (Lib.Common.DramevioTableId)item.ImageTableId.GetValueOrDefault() : default(Lib.Common.DramevioTableId?),
                    },
                    ImagePermissionGroupId = item.ImagePermissionGroupId
                },
                StatusColour = item.StatusColour
            };
        }

        public override ICommunityPostLink CreateBusinessObjectFromDto(ICommunityPostLinkDto item)
        {
            return new CommunityPostLink
            {
                CommunityPostId = item.CommunityPostId,
                LinkType = (Lib.Common.CommunityPostLinkType)item.LinkType,
                AssociatedTableId = item.AssociatedTableId != null ? (Lib.Common.DramevioTableId)item.AssociatedTableId.GetValueOrDefault() : default(Lib.Common.DramevioTableId?),
                AssociatedRecordId = item.AssociatedRecordId,
                HyperlinkText = item.HyperlinkText,
                HyperlinkUri = item.HyperlinkUri,
                AccessUserGroupId = item.AccessUserGroupId
            };
        }

        /// <summary>
        /// LinkType and AssociatedTableId go back to their integer form. AccessUserGroupId and the
        /// display fields are not copied, so the DTO carries only the link's own columns.
        /// </summary>
        public override ICommunityPostLinkDto CreateDataTransferObject(ICommunityPostLink item)
        {
            return new Ixledor.Dramevio.DataTransferObjects.CommunityPostLinkDto
            {
                CommunityPostId = item.CommunityPostId,
                LinkType = (int)item.LinkType,
                AssociatedTableId = item.AssociatedTableId != null ? (int?)item.AssociatedTableId.GetValueOrDefault() : default(int?),
                AssociatedRecordId = item.AssociatedRecordId,
                HyperlinkText = item.HyperlinkText,
                HyperlinkUri = item.HyperlinkUri
            };
        }
    }
}
