using System;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IUserDao : IBaseDataAccessObject<IUserDto>
    {
            /// <summary>
        /// Shares ip_UserSelect with the other lookups. Only the first returned row is mapped.
        /// </summary>
        IUserSelectDto SelectFirst(int id);
        /// <summary>
        /// Sends only CurrentOnly = true. The other filters are left to the procedure's defaults.
        /// </summary>
        ICollection<IUserSelectDto> SelectCurrentUsers();
        /// <summary>
        /// groupType is a byte, so values are limited to the range 0 to 255.
        /// </summary>
        ICollection<IUserSelectDto> SelectUnassignedUsers(byte groupType);
        /// <summary>
        /// Same procedure as the lookup by Id, filtered by UserName alone.
        /// </summary>
        IUserSelectDto SelectByUserName(string userName);
        /// <summary>
        /// Passes a null parameter list, so nothing beyond the procedure's own defaults applies.
        /// </summary>
        ICollection<IUserSelectDto> SelectMissingLogins();
        ICollection<IUserSelectDto> SelectLazyUsers();
        /// <summary>
        /// Fetches and returns all details necessary to keep users up-to-date.
        /// </summary>
        ICollection<IUserSelectDto> SelectBasicUsers();
        /// <summary>
        /// Updates basic user details: Title, First Name, Middle Name, Last Name, Known As
        /// </summary>
        /// <param name="modifiedUserId">The ID of the user that is being changed.  Must not be null.</param>
        /// <param name="userId"> The ID of the user performing the modification.</param>
        /// <param name="title">Optional</param>
        /// <param name="firstName">Optional</param>
        /// <param name="middleName">Optional</param>
        /// <param name="lastName">Optional</param>
        /// <param name="knownAs">Optional</param>
        bool UpdateBasicDetails(int modifiedUserId, int userId, string title, string firstName, string middleName, string lastName, string knownAs);
        /// <summary>
        /// Every filter is always sent. A null group or audit time is passed through, and the
        /// procedure decides whether that means no filter.
        /// </summary>
        ICollection<IUserSelectDto> Select(int? userGroupId = null, bool includeSysData = false, DateTime? auditSinceDateTime = null);
    }
}
