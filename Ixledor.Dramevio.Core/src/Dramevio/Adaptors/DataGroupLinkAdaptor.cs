/*
 * Maps the link between a data group and a record across the select DTO, the IDataGroupLink
 * business object and the plain DTO. Each of the three methods copies only DataGroupId and
 * RecordId, with no conversion, so all three shapes hold the same values. Nothing is checked here,
 * and whatever ids arrive are passed on as they are.
 */
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class DataGroupLinkAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IDataGroupLink, IDataGroupLinkSelectDto, IDataGroupLinkDto>
    {
        public override IDataGroupLink CreateBusinessObject(IDataGroupLinkSelectDto item)
        {
            return new Ixledor.Dramevio.BusinessObjects.DataGroupLink
            {
                DataGroupId = item.DataGroupId,
                RecordId = item.RecordId
            };
        }

        public override IDataGroupLink CreateBusinessObjectFromDto(IDataGroupLinkDto item)
        {
            return new Ixledor.Dramevio.BusinessObjects.DataGroupLink
            {
                DataGroupId = item.DataGroupId,
                RecordId = item.RecordId
            };
        }

        public override IDataGroupLinkDto CreateDataTransferObject(IDataGroupLink item)
        {
            return new Ixledor.Dramevio.DataTransferObjects.DataGroupLinkDto
            {
                DataGroupId = item.DataGroupId,
                RecordId = item.RecordId
            };
        }
    }
}
