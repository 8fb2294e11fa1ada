using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IUserGroupUserLink : ICommonBusinessObject
    {
            int UserGroupId { get; set; }
        int UserId { get; set; }
        bool IsLeader { get; set; }
        bool IsPrimary { get; set; }
        DateTime? EndDate { get; set; }
        /// <summary>
        /// Uses the user's own start and end dates, not the link's EndDate, with the object's
        /// inherited RecordStatus.
        /// </summary>
        bool IsActive { get; }
        UserGroupRecordType UserGroupRecordType { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        string UserGroupName { get; set; }
}
}
