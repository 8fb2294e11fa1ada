/*
 * Runs SQL commands for DataProxy on a pooled connection, wrapping each run with optional tracing,
 * error logging and connection cleanup. ExecuteCommand opens the connection if needed and sets
 * read committed isolation unless an IxledorTransaction is active. It then builds the command,
 * hands it to the caller's delegate and closes the connection afterwards. Failures are logged and
 * rethrown as IxledorException carrying the full SQL text. Compare decides whether two proxies
 * point at the same database.
 */
using Ixledor.Common.DataProxies.Helpers;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Enums;
using Ixledor.Common.Lib.Exceptions;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.Logging;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Transactions;

namespace Ixledor.Common.DataProxies.SqlClient
{
    public class DatabaseProxy : DataProxy
    {

        public DatabaseProxy(IConnectionPool pool) : base(pool)
        {
            // When IsDramevioAgent is set the timeout is 0, which ADO.NET treats as no limit;
            // every other process gets 180 seconds.
            if (IoC.IsDramevioAgent)
            {
                CommandTimeout = 0;
                return;
            }
            CommandTimeout = 180;
        }

        [ExcludeFromCodeCoverage]
        protected override TResult ExecuteCommand<TResult>(string commandText, IList<IDataParameter> parameters, CommandType commandType, int? commandTimeout, Func<IDbCommand, TResult> commandActions)
        {
            var connection = Connection;
            IDbCommand command = null;

            var trace = GetNewTraceItem(commandText, commandType, parameters);

            try
            {
                // Tests the Open flag bitwise, so a connection that is already open is reused as
                // it is.
                if ((connection.State & ConnectionState.Open) != ConnectionState.Open)
                {
                    trace?.ConnectionStarted();
                    connection.Open();
                    trace?.ConnectionCompleted();
                }

                //SqlClient specific:
                if (IxledorTransaction.Current == null)
                    using (command = connection.CreateCommand())
                    {
                        // Runs only outside an IxledorTransaction, on the same connection, so the
                        // session is set to read committed before the real command. The using
                        // block disposes this helper command before command is reassigned.
                        command.CommandText = "SET TRANSACTION ISOLATION LEVEL READ COMMITTED";
                        command.CommandType = CommandType.Text;
                        command.ExecuteNonQuery();
                    }

                command = connection.CreateCommand();
                command.CommandText = commandText;
                command.CommandType = commandType;
                // A null commandTimeout falls back to the proxy-wide value set in the constructor.
                command.CommandTimeout = commandTimeout ?? CommandTimeout;
                BuildParameters(command, parameters);

                trace?.ExecutionStarted();
                if (trace != null)
                    trace.FullCommandText = DataProxyHelper.GetFullSqlStatement(commandText, commandType, parameters);

                var result = commandActions(command);

                // RowCount is recorded only when the delegate returns an IList, such as a list of
                // mapped rows; scalar results leave it unset.
                if (trace != null)
                    switch (result)
                    {
                        case IList list:
                            trace.RowCount = list.Count;
                            break;
                    }

                return result;
            }
            catch (Exception e)
            {
                if (trace != null)
                {
                    trace.ExecutionFailed = true;
                    trace.ExecutionFailureMessage = e.Message;
                }

                // connection?.State passes the state at the moment of failure, and the exception
                // thrown is the wrapped one HandleException returns.
                throw HandleException(connection?.State, commandText, commandType, parameters, e);
            }
            finally
            {
                #region Finally
                // Runs on success and failure alike: the trace is completed and saved, the command
                // is disposed and the connection is closed through CloseConnection.
                trace?.ExecutionCompleted();
                trace?.Save();

                command?.Dispose();

                if (connection != null)
                    CloseConnection(connection);
                #endregion
            }
        }
        protected override IxledorException HandleException(ConnectionState? connectionState, string commandText, CommandType commandType, IList<IDataParameter> dataParameters, Exception exception)
        {
            // The full SQL statement is rebuilt together with the exception, and the original
            // exception is kept as the inner one.
            var rethrowException = new IxledorException(DataProxyHelper.GetFullSqlStatement(commandText, commandType, dataParameters, exception), exception);
            Log.Exception(rethrowException);
            return rethrowException;
        }
        public override bool Compare(IDataProxy proxy)
        {
            if (Connection.GetType() != proxy.Connection.GetType())
                return false;

            if (string.IsNullOrEmpty(proxy.Connection.ConnectionString.Trim()))
                return false;

            // For SqlConnection, DataSource and Database must match, and the other string must
            // start with this one, ignoring case. So Server=a;Database=b matches
            // Server=a;Database=b;Pooling=false, but not the reverse. Other connection classes
            // match on type alone.
            if (Connection is SqlConnection)
            {
                var sqlSource = (SqlConnection)Connection;
                var sqlComparer = (SqlConnection)proxy.Connection;

                if (!sqlSource.DataSource.EqualsNeutral(sqlComparer.DataSource))
                    return false;
                if (!sqlSource.Database.EqualsNeutral(sqlComparer.Database))
                    return false;
                if (!sqlComparer.ConnectionString.StartsWith(sqlSource.ConnectionString, StringComparison.InvariantCultureIgnoreCase))
                    return false;
            }

            return true;
        }

    }

}
