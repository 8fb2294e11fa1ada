using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IUserGroupUserLinkDto : ICommonDataTransferObject
    {
            /// <summary>
        /// IsLeader and IsPrimary are independent; nothing here limits a user to one primary group.
        /// </summary>
        int UserGroupId { get; set; }
        int UserId { get; set; }
        bool IsLeader { get; set; }
        bool IsPrimary { get; set; }
        /// <summary>
        /// A null EndDate means the link is open-ended.
        /// </summary>
        DateTime? EndDate { get; set; }
}
}
