using System.Collections.Generic;
using System.Data;
using Ixledor.Common.Interfaces.DataAccessObjects;

namespace Ixledor.Common.DataProxies
{
    /// <summary>
    /// Base of the data access objects: runs their commands through the data proxy, which maps
    /// the rows onto the classes that the caller names.
    /// </summary>
    public abstract class BaseDataAccessObject : IDataAccessObject
    {
        private IDataProxy _dataProxy;

        protected BaseDataAccessObject()
        {
        }

        protected BaseDataAccessObject(IDataProxy dataProxy, int? userId = null)
        {
            _dataProxy = dataProxy;
            UserId = userId;
        }

        /// <summary>
        /// Without a proxy of its own the object uses the program's proxy, set at logon.
        /// </summary>
        public IDataProxy DataProxy
        {
            get => _dataProxy ?? DataProxies.DataProxy.StaticDataProxy;
            set => _dataProxy = value;
        }

        /// <summary>
        /// The user who performs this object's database operations, as given to the constructor.
        /// </summary>
        protected int? UserId { get; }

        protected ICollection<TInterface> Execute<TInterface, TClass>(string procedure, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null, IDictionary<string, string> alternativeFieldMapping = null)
            where TInterface : class
            where TClass : class, TInterface, new()
        {
            return DataProxy.Execute<TInterface, TClass>(procedure, parameters, commandType, commandTimeout, alternativeFieldMapping);
        }

        protected TInterface ExecuteFirst<TInterface, TClass>(string procedure, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null, IDictionary<string, string> alternativeFieldMapping = null)
            where TInterface : class
            where TClass : class, TInterface, new()
        {
            return DataProxy.ExecuteFirst<TInterface, TClass>(procedure, parameters, commandType, commandTimeout, alternativeFieldMapping);
        }

        protected T ExecuteScalar<T>(string procedure, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null)
        {
            return DataProxy.ExecuteScalar<T>(procedure, parameters, commandType, commandTimeout);
        }

        protected object ExecuteScalar(string procedure, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null)
        {
            return DataProxy.ExecuteScalar<object>(procedure, parameters, commandType, commandTimeout);
        }

        /// <summary>
        /// True when the command affected at least one row.
        /// </summary>
        protected bool ExecuteNonQuery(string procedure, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null)
        {
            return DataProxy.ExecuteNonQuery(procedure, parameters, commandType, commandTimeout);
        }
    }
}
