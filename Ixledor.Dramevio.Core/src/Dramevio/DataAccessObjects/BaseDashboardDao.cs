/*
 * Exposes the non-generic data access base as an IBaseDashboardDao, adding no members of its own;
 * the constructor only forwards the optional data proxy to the base.
 */
using Ixledor.Common.DataProxies;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Reports.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Reports.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class BaseDashboardDao : BaseDataAccessObject, IBaseDashboardDao
    {

        public BaseDashboardDao(IDataProxy dataProxy = null) : base(dataProxy)
        {

        }
    }
}
