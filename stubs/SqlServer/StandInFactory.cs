// Stand-in for SQL Server (not the real server, which does not run on this machine): the ADO.NET
// provider factory that a configuration registers as the provider SqlServer.StandIn and names in
// the app setting SqlClientProvider, so that the program's ConnectionPoolSqlClient hands out
// StandInConnection instead of SqlConnection.
using System.Data.Common;

namespace SqlServer.StandIn
{
    public sealed class StandInFactory : DbProviderFactory
    {
        public static readonly StandInFactory Instance = new StandInFactory();

        public override DbConnection CreateConnection() => new StandInConnection();
    }
}
