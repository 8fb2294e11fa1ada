/*
 * Describes a user group by name, a byte record type code, a description and a reference string.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public partial class UserGroupDto : CommonDataTransferObject, IUserGroupDto
    {
        public string Name { get; set; }

        public byte RecordType { get; set; }

        public string Description { get; set; }

        public string Reference { get; set; }
    }
}
