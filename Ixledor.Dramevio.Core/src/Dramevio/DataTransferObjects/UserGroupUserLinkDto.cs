/*
 * Links a user to a user group, with leader and primary flags and an optional end date for the
 * link.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public partial class UserGroupUserLinkDto : CommonDataTransferObject, IUserGroupUserLinkDto
    {
        public int UserGroupId { get; set; }

        public int UserId { get; set; }

        public bool IsLeader { get; set; }

        public bool IsPrimary { get; set; }

        public Nullable<DateTime> EndDate { get; set; }
    }
}
