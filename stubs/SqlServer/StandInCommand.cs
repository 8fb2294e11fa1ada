// Stand-in for SQL Server (not the real server): a command that the in-memory database named by
// its connection runs. The parameters are SqlClient's own, which need no server.
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace SqlServer.StandIn
{
    public class StandInCommand : DbCommand
    {
        private readonly DbParameterCollection _parameters = new SqlCommand().Parameters;

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbParameterCollection DbParameterCollection => _parameters;
        protected override DbTransaction DbTransaction { get; set; }

        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter() => new SqlParameter();

        public override int ExecuteNonQuery()
        {
            Run(out var affected);
            return affected;
        }

        public override object ExecuteScalar()
        {
            var rows = Run(out _).Rows;
            return rows.Count == 0 ? null : rows[0][0];
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => new DataTableReader(Run(out _));

        private DataTable Run(out int affected)
        {
            if (Connection?.State != ConnectionState.Open)
                throw new InvalidOperationException("The connection is not open.");

            return StandInDatabase.Named(Connection.Database).Run(this, out affected);
        }
    }
}
