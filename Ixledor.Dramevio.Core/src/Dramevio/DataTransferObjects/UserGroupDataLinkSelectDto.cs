/*
 * Extends the data link with the linked group's name and its byte record status and record type
 * codes.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public partial class UserGroupDataLinkSelectDto : UserGroupDataLinkDto, IUserGroupDataLinkSelectDto
    {
        public byte UserGroupRecordStatus { get; set; }

        public string UserGroupName { get; set; }

        public byte UserGroupRecordType { get; set; }
    }
}
