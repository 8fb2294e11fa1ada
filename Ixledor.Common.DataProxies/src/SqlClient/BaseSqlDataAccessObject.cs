/*
 * Abstract SQL data access base that only passes its data proxy to BaseDataAccessObject.
 */
using Ixledor.Common.Interfaces.DataAccessObjects;

namespace Ixledor.Common.DataProxies.SqlClient
{

    public abstract class BaseSqlDataAccessObject : BaseDataAccessObject
    {

        protected BaseSqlDataAccessObject(IDataProxy dataProxy) : base(dataProxy)
        {
        }

    }

}
