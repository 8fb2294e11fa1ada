using Ixledor.Common.DataProxies;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Itris.DataTransferObjects;
using Ixledor.Itris.Interfaces.Reports.DataAccessObjects;
using Ixledor.Itris.Interfaces.Reports.DataTransferObjects;

namespace Ixledor.Itris.DataAccessObjects
{
    /// <summary>
    /// Base for dashboard data access. It uses the non-generic base class and adds only the data
    /// proxy.
    /// </summary>
    public class BaseDashboardDao : BaseDataAccessObject, IBaseDashboardDao
    {

        public BaseDashboardDao(IDataProxy dataProxy) : base(dataProxy)
        {

        }
    }
}
