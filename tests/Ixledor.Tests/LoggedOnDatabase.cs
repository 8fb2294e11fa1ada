using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.DataProxies.SqlClient;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.DependencyResolver;
using Ixledor.Common.Lib.Infrastructure.Manager;
using SqlServer.StandIn;

namespace Ixledor.Tests
{
    /// <summary>
    /// The program after a direct log-on (BaseDatabaseConnection) to a new database of the SQL Server
    /// stand-in: the static data proxy, the pool and the proxy in the container, the silent manager
    /// mode and the user logged on, in these access groups. Disposing puts the previous static proxy
    /// and user back.
    /// </summary>
    internal sealed class LoggedOnDatabase : IDisposable
    {
        private readonly IDataProxy _previous = DataProxy.StaticDataProxy;
        private readonly Ixledor.Common.Interfaces.BusinessObjects.ICommonUserObject _previousUser = StaticUserProxy.UserProxy.User;

        public LoggedOnDatabase(int userId = 7, params int[] accessGroupIds)
        {
            if (!IoC.IsInitialised())
                IoC.InitializeWith(new DependencyResolverFactory("Ixledor.Common.Infrastructure.DependencyInjection.Unity.UnityDependencyResolver, Ixledor.Unity"));
            if (ManagerMode.StaticManagerMode == null)
                ManagerMode.StaticManagerMode = ManagerMode.CreateManagerMode(ManagerOptionMode.Silent);
            var pool = new ConnectionPoolSqlClient("Data Source=sql01;Initial Catalog=" + Name);
            IoC.Register<IConnectionPool>(pool);
            DataProxy.StaticDataProxy = new DatabaseProxy(pool);
            IoC.Register<IDataProxy>(DataProxy.StaticDataProxy);
            StaticUserProxy.UserProxy.User = new CommonUserObject { Id = userId, UserAccessGroupIds = new List<int>(accessGroupIds) };
        }

        public string Name { get; } = "Core" + Guid.NewGuid().ToString("N");

        public StandInDatabase Database => StandInDatabase.Named(Name);

        public string[] ProceduresCalled() => Database.Calls.Where(c => c.Type == CommandType.StoredProcedure).Select(c => c.Text).ToArray();

        /// <summary>
        /// A table of the database, its Id counting from 1 as an identity column does.
        /// </summary>
        public DataTable Table(string name, params (string Column, Type Type)[] columns) => Table(Database, name, columns);

        /// <summary>
        /// A table of a stand-in database, its Id counting from 1 as an identity column does.
        /// </summary>
        public static DataTable Table(StandInDatabase database, string name, params (string Column, Type Type)[] columns)
        {
            var table = database.Tables.Tables.Add(name);
            var id = table.Columns.Add("Id", typeof(int));
            id.AutoIncrement = true;
            id.AutoIncrementSeed = 1;
            foreach (var column in columns)
                table.Columns.Add(column.Column, column.Type);
            return table;
        }

        /// <summary>
        /// One row that a command returns, each column typed as its value.
        /// </summary>
        public static DataTable Result(params (string Column, object Value)[] row)
        {
            var table = new DataTable();
            foreach (var cell in row)
                table.Columns.Add(cell.Column, cell.Value.GetType());
            table.Rows.Add(row.Select(c => c.Value).ToArray());
            return table;
        }

        public void Dispose() => (DataProxy.StaticDataProxy, StaticUserProxy.UserProxy.User) = (_previous, _previousUser);
    }
}
