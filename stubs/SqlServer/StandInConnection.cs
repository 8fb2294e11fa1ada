// Stand-in for SQL Server (not the real server): a connection to the in-memory database that the
// connection string's Initial Catalog names.
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace SqlServer.StandIn
{
    public class StandInConnection : DbConnection
    {
        private ConnectionState _state = ConnectionState.Closed;

        public override string ConnectionString { get; set; }

        public override string Database => new SqlConnectionStringBuilder(ConnectionString).InitialCatalog;

        public override string DataSource => new SqlConnectionStringBuilder(ConnectionString).DataSource;

        public override string ServerVersion => "stand-in";

        public override ConnectionState State => _state;

        public override void Open() => _state = ConnectionState.Open;

        public override void Close() => _state = ConnectionState.Closed;

        public override void ChangeDatabase(string databaseName) => throw new NotSupportedException();

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => throw new NotSupportedException();

        protected override DbCommand CreateDbCommand() => new StandInCommand { Connection = this };
    }
}
