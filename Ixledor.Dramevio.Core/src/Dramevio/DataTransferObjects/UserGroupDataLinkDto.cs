/*
 * Links a user group to one data record, identified by a table id and a record id, all three held
 * as non-nullable ints.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public partial class UserGroupDataLinkDto : CommonDataTransferObject, IUserGroupDataLinkDto
    {
        public int UserGroupId { get; set; }

        public int TableId { get; set; }

        public int RecordId { get; set; }
    }
}
