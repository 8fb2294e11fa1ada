using System;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface IUserManager : IBaseBusinessObjectManager<IUser>
    {
            IUser GetUserByUserName(string userName);
        IWorkspace<IUser> SingleWorkspace { get; }
        void ClearWorkspaces();
        ICollection<IUser> Select(int? userGroupId = null);
        ICollection<IUser> Select(int? userGroupId, bool includeSysData, DateTime? auditSinceDateTime = null);
        /// <summary>
        /// Gets currentUser.
        /// </summary>
        IUser CurrentUser { get; }
    }
}
