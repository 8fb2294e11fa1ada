/*
 * Maps the membership of a record in a distribution group across the select DTO, the
 * IDistributionGroupLink business object and the plain DTO. A link is identified by the group id,
 * TableId and RecordId. TableId is a DramevioTableId on the business object and an int in the DTO.
 * Only the select path adds the record's display name and its record type.
 */
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.DistributionGroups.BusinessObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class DistributionGroupLinkAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IDistributionGroupLink, IDistributionGroupLinkSelectDto, IDistributionGroupLinkDto>
    {
        public override IDistributionGroupLink CreateBusinessObject(IDistributionGroupLinkSelectDto item)
        {
            // RecordType is narrowed to byte and then cast to a nullable UserGroupRecordType, so
            // the property is always given a value and is never null.
            return new BusinessObjects.DistributionGroupLink
            {
                DistributionGroupId = item.DistributionGroupId,
                TableId = (Lib.Common.DramevioTableId)item.TableId,
                RecordId = item.RecordId,
                RecordName = item.RecordName,
                RecordType = (Lib.Common.UserGroupRecordType?)(byte)item.RecordType
            };
        }

        public override IDistributionGroupLink CreateBusinessObjectFromDto(IDistributionGroupLinkDto item)
        {
            return new BusinessObjects.DistributionGroupLink
            {
                DistributionGroupId = item.DistributionGroupId,
                TableId = (Lib.Common.DramevioTableId)item.TableId,
                RecordId = item.RecordId
            };
        }

        public override IDistributionGroupLinkDto CreateDataTransferObject(IDistributionGroupLink item)
        {
            return new Ixledor.Dramevio.DataTransferObjects.DistributionGroupLinkDto
            {
                DistributionGroupId = item.DistributionGroupId,
                TableId = (int)item.TableId,
                RecordId = item.RecordId
            };
        }

    }
}
