using System.Data;
using Ixledor.Common.Interfaces.DataAccessObjects;

namespace Ixledor.Common.DataProxies
{
    /// <summary>
    /// Hands out a new connection of type T on the pool's connection string for each command; the
    /// ADO.NET provider pools the physical connections behind them.
    /// </summary>
    public class ConnectionPool<T> : IConnectionPool where T : IDbConnection, new()
    {
        public ConnectionPool()
        { }

        public ConnectionPool(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public virtual IDbConnection NextConnection
        {
            get
            {
                return new T { ConnectionString = ConnectionString };
            }
        }
    }
}
