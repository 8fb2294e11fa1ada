/*
 * Maps the assignment of a user to a data group across the select DTO, the IDataGroupUserLink
 * business object and the plain DTO. All three methods copy the same three properties, UserId,
 * DataGroupId and IsDefault, without conversion. The IsDefault flag is passed through as given,
 * and this adaptor does not compare it with the user's other links.
 */
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class DataGroupUserLinkAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IDataGroupUserLink, IDataGroupUserLinkSelectDto, IDataGroupUserLinkDto>
    {
        public override IDataGroupUserLink CreateBusinessObject(IDataGroupUserLinkSelectDto item)
        {
            return new DataGroupUserLink
            {
                UserId = item.UserId,
                DataGroupId = item.DataGroupId,
                IsDefault = item.IsDefault
            };
        }

        public override IDataGroupUserLink CreateBusinessObjectFromDto(IDataGroupUserLinkDto item)
        {
            return new DataGroupUserLink
            {
                UserId = item.UserId,
                DataGroupId = item.DataGroupId,
                IsDefault = item.IsDefault
            };
        }

        /// <summary>
        /// The DTO is built from the interface alone, so any implementation of IDataGroupUserLink
        /// can be converted.
        /// </summary>
        public override IDataGroupUserLinkDto CreateDataTransferObject(IDataGroupUserLink item)
        {
            return new Ixledor.Dramevio.DataTransferObjects.DataGroupUserLinkDto
            {
                UserId = item.UserId,
                DataGroupId = item.DataGroupId,
                IsDefault = item.IsDefault
            };
        }
    }
}
