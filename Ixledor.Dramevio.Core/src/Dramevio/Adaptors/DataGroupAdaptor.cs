/*
 * Maps data groups between the select DTO, the IDataGroup business object and the plain DTO. Both
 * inbound methods copy the same four properties: name, description, record type and parent group
 * id. A group built from either source therefore looks the same. Only RecordType changes form,
 * from its stored code to DataGroupRecordType and back to a byte in CreateDataTransferObject.
 */
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class DataGroupAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IDataGroup, IDataGroupSelectDto, IDataGroupDto>
    {
        public override IDataGroup CreateBusinessObject(IDataGroupSelectDto item)
        {
            return new DataGroup
            {
                Name = item.Name,
                Description = item.Description,
                RecordType = (Lib.Common.DataGroupRecordType)item.RecordType,
                ParentDataGroupId = item.ParentDataGroupId
            };
        }

        public override IDataGroup CreateBusinessObjectFromDto(IDataGroupDto item)
        {
            return new DataGroup
            {
                Name = item.Name,
                Description = item.Description,
                RecordType = (Lib.Common.DataGroupRecordType)item.RecordType,
                ParentDataGroupId = item.ParentDataGroupId
            };
        }

        /// <summary>
        /// The enum is narrowed back to byte for the DTO, while the other three properties pass
        /// through untouched.
        /// </summary>
        public override IDataGroupDto CreateDataTransferObject(IDataGroup item)
        {
            return new Ixledor.Dramevio.DataTransferObjects.DataGroupDto
            {
                Name = item.Name,
                Description = item.Description,
                RecordType = (byte)item.RecordType,
                ParentDataGroupId = item.ParentDataGroupId
            };
        }
    }
}
