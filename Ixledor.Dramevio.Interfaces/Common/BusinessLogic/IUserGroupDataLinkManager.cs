using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface IUserGroupDataLinkManager : IBaseBusinessObjectManager<IUserGroupDataLink>
    {
            ICollection<IUserGroupDataLink> SelectByTableId(DramevioTableId tableId);
        /// <summary>
        /// Creates link records as needed. Destroys links not included.
        /// </summary>
        /// <param name="tableId">Domain for links</param>
        /// <param name="recordId">RecordId for links</param>
        /// <param name="userGroupIds">Collection of usergroupids</param>
        /// <returns>Result of commit process</returns>
        bool SetRecordLinks(DramevioTableId tableId, int recordId, IEnumerable<int> userGroupIds);
}
}
