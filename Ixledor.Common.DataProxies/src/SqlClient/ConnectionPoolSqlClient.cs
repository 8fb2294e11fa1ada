/*
 * Supplies SQL Server connections. Each request gets a new connection from the configured provider
 * factory, carrying the pool's connection string, and ToString summarizes that string as server,
 * database and user.
 */
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Infrastructure.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace Ixledor.Common.DataProxies.SqlClient
{
    public class ConnectionPoolSqlClient : ConnectionPool<SqlConnection>
    {
        #region Fields
        /// <summary>
        /// Parsed form of the connection string, built in the string constructor or lazily in
        /// ToString.
        /// </summary>
        private SqlConnectionStringBuilder _sqlConnectionStringBuilder;
        // SqlClient, unless the app setting SqlClientProvider names another registered provider,
        // such as the SQL Server stand-in on a machine without SQL Server.
        private static readonly DbProviderFactory Provider = DbProviderFactories.GetFactory(new ConfigurationManagerWrapper().GetAppSetting("SqlClientProvider", "System.Data.SqlClient"));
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
        public override IDbConnection NextConnection
        {
            get
            {
                // Each get creates a new, unopened connection that the caller must open and
                // dispose.
                var connection = Provider.CreateConnection();
                connection.ConnectionString = ConnectionString;
                return connection;
            }
        }

        public override string ToString()
        {
            if (_sqlConnectionStringBuilder == null)
                _sqlConnectionStringBuilder = new SqlConnectionStringBuilder(ConnectionString);

            // Gives text like server | database | user, with no password. A part the string does
            // not set shows as blank between the bars.
            return $"{_sqlConnectionStringBuilder.DataSource} | {_sqlConnectionStringBuilder.InitialCatalog} | {_sqlConnectionStringBuilder.UserID}";
        }
        #endregion
    }

}
