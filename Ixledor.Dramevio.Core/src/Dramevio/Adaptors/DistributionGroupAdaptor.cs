/*
 * Maps distribution groups between the select DTO, the IDistributionGroup business object and the
 * plain DTO. The select path also fills the member count and the first and last names of the
 * creating and modifying users. The DTO paths carry only name, description and record type.
 * RecordType is a DistributionGroupRecordType on the business object and a byte in the DTO.
 */
using System;
using System.Linq;

using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class DistributionGroupAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IDistributionGroup, IDistributionGroupSelectDto, IDistributionGroupDto>
    {
        public override IDistributionGroup CreateBusinessObject(IDistributionGroupSelectDto item)
        {
            return new DistributionGroup
            {
                Name = item.Name,
                Description = item.Description,
                RecordType = (Lib.Common.DistributionGroupRecordType)item.RecordType,
                Count = item.Count,
                CreatedUserFirstName = item.CreatedUserFirstName,
                CreatedUserLastName = item.CreatedUserLastName,
                ModifiedUserFirstName = item.ModifiedUserFirstName,
                ModifiedUserLastName = item.ModifiedUserLastName
            };
        }

        /// <summary>
        /// Count and the user names are not on the DTO, so a group built here leaves them at their
        /// defaults.
        /// </summary>
        public override IDistributionGroup CreateBusinessObjectFromDto(IDistributionGroupDto item)
        {
            return new DistributionGroup
            {
                Name = item.Name,
                Description = item.Description,
                RecordType = (Lib.Common.DistributionGroupRecordType)item.RecordType
            };
        }

        public override IDistributionGroupDto CreateDataTransferObject(IDistributionGroup item)
        {
            return new Ixledor.Dramevio.DataTransferObjects.DistributionGroupDto
            {
                Name = item.Name,
                Description = item.Description,
                RecordType = (byte)item.RecordType
            };
        }
    }
}
