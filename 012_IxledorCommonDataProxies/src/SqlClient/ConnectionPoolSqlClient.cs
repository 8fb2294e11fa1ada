using Ixledor.Common.Interfaces.DataAccessObjects;
using System.Data.SqlClient;

namespace Ixledor.Common.DataProxies.SqlClient
{
    /// <summary>
    /// Connection pool for SqlConnection; ToString shows server, database and user without the
    /// password.
    /// </summary>
    public class ConnectionPoolSqlClient : ConnectionPool<SqlConnection>
    {
        #region Fields
        private SqlConnectionStringBuilder _sqlConnectionStringBuilder;
        #endregion


        #region Constructors
        public ConnectionPoolSqlClient()
        { }
        public ConnectionPoolSqlClient(string connectionString) : base(connectionString)
        {
            _sqlConnectionStringBuilder = new SqlConnectionStringBuilder(connectionString);
        }
        #endregion


        #region Methods
        public override string ToString()
        {
            // The parameterless constructor leaves the builder unset, so it is created here from
            // ConnectionString on first use.
            if (_sqlConnectionStringBuilder == null)
                _sqlConnectionStringBuilder = new SqlConnectionStringBuilder(ConnectionString);

            return $"{_sqlConnectionStringBuilder.DataSource} | {_sqlConnectionStringBuilder.InitialCatalog} | {_sqlConnectionStringBuilder.UserID}";
        }
        #endregion
    }

}
