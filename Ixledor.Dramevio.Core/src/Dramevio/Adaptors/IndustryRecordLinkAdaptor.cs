/*
 * Maps industry record links between DTO forms and the IndustryRecordLink business object. On the
 * way in it casts the table id to DramevioTableId and the link type to IndustryRecordLinkType, and
 * on the way out it casts them back to int and byte.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
    public class IndustryRecordLinkAdaptor : CommonWorkspaceAdaptor<IIndustryRecordLink, IIndustryRecordLinkSelectDto, IIndustryRecordLinkDto>
    {
        public override IIndustryRecordLink CreateBusinessObject(IIndustryRecordLinkSelectDto item)
        {
            return new IndustryRecordLink
            {
                IndustryListItemId = item.IndustryListItemId,
                TableId = (DramevioTableId)item.TableId,
                RecordId = item.RecordId,
                LinkType = (IndustryRecordLinkType)item.LinkType,
                Name = item.Name
            };

        }

        /// <summary>
        /// Unlike CreateBusinessObject, this leaves Name unset, so a link built from a transfer DTO
        /// keeps the property's default.
        /// </summary>
        public override IIndustryRecordLink CreateBusinessObjectFromDto(IIndustryRecordLinkDto item)
        {
            return new IndustryRecordLink
            {
                IndustryListItemId = item.IndustryListItemId,
                TableId = (DramevioTableId)item.TableId,
                RecordId = item.RecordId,
                LinkType = (IndustryRecordLinkType)item.LinkType
            };

        }

        public override IIndustryRecordLinkDto CreateDataTransferObject(IIndustryRecordLink item)
        {
            // Name is not written, and LinkType is narrowed to a byte, so only link type values
            // that fit a byte come back unchanged.
            return new Ixledor.Dramevio.DataTransferObjects.IndustryRecordLinkDto
            {
                IndustryListItemId = item.IndustryListItemId,
                TableId = (int)item.TableId,
                RecordId = item.RecordId,
                LinkType = (byte)item.LinkType
            };

        }

    }
}
