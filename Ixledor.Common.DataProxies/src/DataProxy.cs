/*
 * Base class for data access. Each public Execute method passes a delegate to
 * ExecuteCommand<TResult>, which gets a connection from Connection, opens it if needed, builds an
 * IDbCommand with copied parameters and a timeout, runs the delegate, then disposes the command
 * and closes the connection. The delegates read results through ExecuteScalar, ExecuteNonQuery or
 * a data reader, and FillList and FillDictionary turn reader rows into DTOs, single-column lists
 * or dictionaries. The constructor chosen gives the proxy either one fixed connection or a pool.
 * When an active trace manager is assigned, each call records a trace item with SQL text from
 * DataProxyHelper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Ixledor.Common.Interfaces.BusinessLogic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Enums;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Exceptions;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;

namespace Ixledor.Common.DataProxies
{
    /// <summary>
    /// Subclasses pick one of the two constructors and may set CommandTimeout. The protected
    /// virtual Execute*, Fill*, CloseConnection and HandleException methods are the points a
    /// subclass can override.
    /// </summary>
    public abstract class DataProxy : IDataProxy
    {
        #region Static properties
        public static IDataProxy StaticDataProxy { get; set; }
        #endregion

        #region Private fields
        /// <summary>
        /// The fixed connection. In pool mode it starts as null and only changes through
        /// ChangeConnection.
        /// </summary>
        private IDbConnection _connection;
        /// <summary>
        /// Null in fixed-connection mode. When set, it switches Connection to handing out pooled
        /// connections.
        /// </summary>
        private readonly IConnectionPool _pool;
        private IProxyExecutionTraceManager _traceManager;
        #endregion
        #region Constructors
        protected DataProxy(IDbConnection connection)
        {
            _connection = connection;
            _pool = null;
        }

        protected DataProxy(IConnectionPool pool)
        {
            _connection = null;
            _pool = pool;
        }
        #endregion

        #region Properties
        /// <summary>
        /// In fixed mode this is always _connection. In pool mode a new pooled connection is
        /// returned whenever _connection is null or already open, so an open connection is never
        /// shared. A closed _connection given through ChangeConnection is returned as it is.
        /// </summary>
        public IDbConnection Connection
        {
            get
            {
                if (null == _pool)
                {
                    return _connection;
                }

                return (null == _connection || (_connection.State & ConnectionState.Open) == ConnectionState.Open) ? _pool.NextConnection : _connection;
            }
        }
        public IProxyExecutionTraceManager ProxyExecutionTraceManager { get => this._traceManager; }
        /// <summary>
        /// Used when a caller passes no timeout. It stays 0 unless a subclass sets it.
        /// </summary>
        public int CommandTimeout { get; protected set; }
        #endregion
        #region Virtual methods
        public virtual T ExecuteScalar<T>(string commandText, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null)
        {
            return ExecuteCommand<T>(commandText, parameters, commandType, commandTimeout, command =>
            {
                object resultValue;
                // Only parameters with Direction exactly Output count here. InputOutput and
                // ReturnValue parameters fall through to the plain scalar result.
                if (null != parameters && parameters.Count(p => p.Direction == ParameterDirection.Output) > 0)
                {
                    command.ExecuteScalar();
                    // The index found in the caller's list is used on command.Parameters. This
                    // works because BuildParameters adds copies in the same order. The caller's
                    // own parameter objects are not updated, so the value has to be read from the
                    // command's copy.
                    var parameterIndex = parameters.IndexOf(parameters.First(p => p.Direction == ParameterDirection.Output));
                    resultValue = ((IDataParameter)command.Parameters[parameterIndex]).Value;
                }
                else
                {
                    resultValue = command.ExecuteScalar();
                }

                try
                {
                    // An unboxing cast: the boxed type must match T exactly, so an Int32 result
                    // read as long, or a DBNull or null read as a value type, ends up in the
                    // IxledorException.
                    return (T)resultValue;
                }
                catch (Exception ex)
                {
                    // This is thrown inside the delegate, so the catch in ExecuteCommand wraps it
                    // once more through HandleException before the caller sees it.
                    throw new IxledorException("T ExecuteScalar<T>( in DataProxy returned an invalid value type", ex);
                }
            });
        }

        /// <summary>
        /// Returns the raw object without a cast. ADO.NET gives null when there is no row and
        /// DBNull.Value when the first cell is NULL, and both are passed through unchanged.
        /// </summary>
        public virtual object ExecuteScalar(string commandText, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null)
        {
            return ExecuteCommand(commandText, parameters, commandType, commandTimeout, command =>
            {
                object resultValue;
                if (null != parameters && parameters.Count(p => p.Direction == ParameterDirection.Output) > 0)
                {
                    command.ExecuteScalar();
                    var parameterIndex = parameters.IndexOf(parameters.First(p => p.Direction == ParameterDirection.Output));
                    resultValue = ((IDataParameter)command.Parameters[parameterIndex]).Value;
                }
                else
                {
                    resultValue = command.ExecuteScalar();
                }

                return resultValue;
            });
        }

        public virtual bool ExecuteNonQuery(string commandText, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null)
        {
            // True only when at least one row was affected. A result of 0, or the -1 that
            // providers report when no count is available, gives false.
            return ExecuteCommand(commandText, parameters, commandType, commandTimeout, command => command.ExecuteNonQuery() > 0);
        }

        public virtual int ExecuteNonQueryCount(string commandText, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null)
        {
            // Returns the provider's count as it is, so -1 can come through.
            return ExecuteCommand(commandText, parameters, commandType, commandTimeout, command => command.ExecuteNonQuery());
        }

        public virtual TInterface ExecuteFirst<TInterface, TClass>(string commandText, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null,
                IDictionary<string, string> alternativeFieldMapping = null)
                where TInterface : class
                where TClass : class, TInterface, new()
        {
            return ExecuteCommand<TInterface, TClass>(commandText, parameters, commandType, commandTimeout, command =>
            {
                using (var dataReader = command.ExecuteReader())
                {
                    var classMapping = new ClassPropertyFieldMapping();
                    var propertyInfo = typeof(TClass);
                    // Looks only at attributes declared on TClass itself (inherit is false). The
                    // flag is passed on to the mapping builder.
                    var ignoreOtherFields = propertyInfo.GetCustomAttributes(typeof(IgnoreOtherDtoFieldsAttribute), false).Any();
                    var propertiesInfo = propertyInfo.GetProperties();
                    // If the reader-based mapping returns 0, the map is rebuilt from the
                    // properties and alternativeFieldMapping alone.
                    if (classMapping.BuildFieldMapping(propertiesInfo, dataReader, propertyInfo.Name, ignoreOtherFields, alternativeFieldMapping) == 0)
                    {
                        classMapping.BuildFieldMapping(propertiesInfo, alternativeFieldMapping);
                    }

                    // Stays null when the reader has no row. Only the first row is read, and any
                    // further rows are ignored.
                    TClass item = default(TClass);
                    if (dataReader.Read())
                    {
                        item = new TClass();
                        // The map keys are column ordinals. Columns not in the map are never read,
                        // and a DBNull leaves the property at its constructor default.
                        foreach (var iFieldId in classMapping.Map.Keys)
                        {
                            var prop = classMapping.Map[iFieldId];
                            object value = dataReader.GetValue(iFieldId);
                            Type sqlType = value.GetType();
                            if (sqlType != typeof(DBNull))
                            {
                                if (prop.PropertyType == typeof(string))
                                {
                                    // The string cast throws if a string property is mapped to a
                                    // non-string column. After trimming, "  " becomes null and "
                                    // ab " becomes "ab".
                                    var val = ((string)value).Trim();
                                    value = ("" == val ? null : val);
                                }
                                //---------------------------------------------------------------------------------
                                // Spezialbehandlung für fehlerhafte reverse-engineerte Property-Types
                                //---------------------------------------------------------------------------------
                                if ((prop.PropertyType == typeof(Char) || prop.PropertyType == typeof(Char?)) && (sqlType == typeof(String)))
                                {
                                    // Convert.ToChar on a string throws unless it has exactly one
                                    // character; "A" gives 'A', while "" or "AB" fail and surface
                                    // as a IxledorException.
                                    value = Convert.ToChar(value);
                                }

                                // Reflection needs the value's runtime type to be assignable to
                                // the property. For example, an Int32 column mapped to a long
                                // property throws here.
                                prop.SetValue(item, value);
                            }
                        }
                    }

                    // Closes the connection while the reader is still open. The later
                    // CloseConnection in ExecuteCommand then finds it closed and does nothing.
                    command.Connection.Close();
                    return item;
                }
            });
        }

        public virtual ICollection<TInterface> Execute<TInterface, TClass>
        (string commandText, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null, IDictionary<string, string> alternativeFieldMapping = null)
            where TInterface : class
            where TClass : class, TInterface, new()
        {
            return ExecuteCommand<TInterface, TClass>(commandText, parameters, commandType, commandTimeout, command =>
            {
                using (var dataReader = command.ExecuteReader())
                {
                    // FillList reads every row into a list, so disposing the reader afterwards
                    // loses nothing.
                    return FillList<TInterface, TClass>(dataReader, alternativeFieldMapping);
                }
            });
        }

        /// <summary>
        /// Each row becomes one element, taken from its first column.
        /// </summary>
        public ICollection<TClass> Execute<TClass>(string commandText, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null)
        {
            return ExecuteCommandSimpleDataType(commandText, parameters, commandType, commandTimeout, command =>
            {
                using (var dataReader = command.ExecuteReader())
                {
                    return FillList<TClass>(dataReader);
                }
            });
        }

        /// <summary>
        /// keyAndValuePair holds the names of the key column and the value column.
        /// </summary>
        public IDictionary<TKey, TValue> ExecuteDictionary<TKey, TValue>(string commandText, KeyValuePair<string, string> keyAndValuePair,
                    IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null)
        {
            return ExecuteCommandForDictionary(commandText, parameters, commandType, commandTimeout, command =>
            {
                using (var dataReader = command.ExecuteReader())
                {
                    return FillDictionary<TKey, TValue>(dataReader, keyAndValuePair);
                }
            });
        }

        public IDictionary<TKey, string> ExecuteDictionary<TKey>(string commandText, KeyValuePair<string, string[]> keyAndValuePair, string delimiter,
                    IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null)
        {
            return ExecuteCommandForDictionary(commandText, parameters, commandType, commandTimeout, command =>
            {
                using (var dataReader = command.ExecuteReader())
                {
                    return FillDictionary<TKey>(dataReader, keyAndValuePair, delimiter);
                }
            });
        }

        public IList<TValue> ExecuteList<TValue>(string commandText, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null)
        {
            return ExecuteCommandForList(commandText, parameters, commandType, commandTimeout, command =>
            {
                using (var dataReader = command.ExecuteReader())
                {
                    return FillList<TValue>(dataReader);
                }
            });
        }

        /// <summary>
        /// Forwards unchanged to ExecuteCommand&lt;TResult&gt;. Overriding it affects only calls
        /// with this result shape.
        /// </summary>
        protected virtual TInterface ExecuteCommand<TInterface, TClass>
        (string commandText, IList<IDataParameter> parameters, CommandType commandType, int? commandTimeout, Func<IDbCommand, TInterface> commandActions)

            where TInterface : class
            where TClass : class, TInterface, new()
        {
            return ExecuteCommand(commandText, parameters, commandType, commandTimeout, commandActions);
        }

        protected virtual ICollection<TInterface> ExecuteCommand<TInterface, TClass>
        (string commandText, IList<IDataParameter> parameters, CommandType commandType, int? commandTimeout, Func<IDbCommand, IList<TInterface>> commandActions)

            where TInterface : class
            where TClass : class, TInterface, new()
        {
            return ExecuteCommand(commandText, parameters, commandType, commandTimeout, commandActions);
        }

        protected virtual ICollection<TClass> ExecuteCommandSimpleDataType<TClass>
        (string commandText, IList<IDataParameter> parameters, CommandType commandType, int? commandTimeout, Func<IDbCommand, IList<TClass>> commandActions)
        {
            return ExecuteCommand(commandText, parameters, commandType, commandTimeout, commandActions);
        }

        protected virtual IDictionary<TKey, TValue> ExecuteCommandForDictionary<TKey, TValue>(string commandText, IList<IDataParameter> parameters, CommandType commandType, int? commandTimeout, Func<IDbCommand, IDictionary<TKey, TValue>> commandActions)
        {
            return ExecuteCommand(commandText, parameters, commandType, commandTimeout, commandActions);
        }

        protected virtual IList<TValue> ExecuteCommandForList<TValue>(string commandText, IList<IDataParameter> parameters, CommandType commandType, int? commandTimeout, Func<IDbCommand, IList<TValue>> commandActions)
        {
            return ExecuteCommand(commandText, parameters, commandType, commandTimeout, commandActions);
        }

        protected virtual TResult ExecuteCommand<TResult>
        (string commandText, IList<IDataParameter> parameters, CommandType commandType, int? commandTimeout, Func<IDbCommand, TResult> commandActions)
        {
            // Connection is read once because in pool mode each read can return a different
            // connection. The same instance must be opened, used for the command and closed.
            var connection = this.Connection;
            IDbCommand command = null;

            // Created before the try block, so a failure while creating the trace is not passed
            // through HandleException.
            var trace = this.GetNewTraceItem(commandText, commandType, parameters);

            try
            {

                // An already open connection is reused without reopening. The flag test also holds
                // when State combines Open with other bits.
                if ((connection.State & ConnectionState.Open) != ConnectionState.Open)
                {
                    trace?.ConnectionStarted();

                    connection.Open();
                    trace?.ConnectionCompleted();
                }

                command = connection.CreateCommand();
                command.CommandText = commandText;
                command.CommandType = commandType;
                // A per-call value overrides the proxy-wide CommandTimeout.
                command.CommandTimeout = commandTimeout ?? this.CommandTimeout;

                // Parameters must be on the command before the delegate runs, because output
                // values are read back from command.Parameters by position.
                BuildParameters(command, parameters);

                trace?.ExecutionStarted();

                if (trace != null)
                {
                    // The full SQL text is only built when tracing, which avoids formatting every
                    // parameter on untraced calls.
                    trace.FullCommandText = DataProxyHelper.GetFullSqlStatement(commandText, commandType, parameters);
                }

                var result = commandActions(command);

                // A traced call is completed and saved only on success. If it fails, its item
                // stays registered with the manager but is never completed or saved.
                if (null == trace)
                {
                    return result;
                }

                trace.ExecutionCompleted();
                trace.Save();

                return result;
            }
            catch (Exception ex)
            {
                // HandleException returns the exception and the throw happens here.
                // connection?.State passes null when no connection was obtained.
                throw HandleException(connection?.State, commandText, commandType, parameters, ex);
            }
            finally
            {
                // The command is disposed before the connection is closed. This runs on success
                // and on failure alike.
                command?.Dispose();

                if (null != connection)
                {
                    CloseConnection(connection);
                }
            }
        }

        /// <summary>
        /// Makes fresh provider parameters from the caller's list, keeping the order, name, value
        /// and direction. A null list adds nothing.
        /// </summary>
        protected void BuildParameters(IDbCommand command, IList<IDataParameter> parameters = null)
        {
            if (null == parameters)
            {
                return;
            }

            foreach (var parameter in parameters)
            {
                IDbDataParameter dataParameter = command.CreateParameter();
                dataParameter.ParameterName = parameter.ParameterName;
                dataParameter.Value = NullableHelper.SetValueOrNull(parameter.Value);
                dataParameter.Direction = parameter.Direction;
                                
                // DbType is copied only for null values, so for non-null values the provider
                // infers the type. DbType.AnsiString is the enum's zero value, so it counts as not
                // set and is never copied.
                if (null == parameter.Value && default(DbType) != parameter.DbType)
                {
                    dataParameter.DbType = parameter.DbType;
                }

                command.Parameters.Add(dataParameter);
            }
        }

        protected virtual IDictionary<TKey, TValue> FillDictionary<TKey, TValue>(IDataReader dataReader, KeyValuePair<string, string> keyAndValuePair)
        {
            IDictionary<TKey, TValue> result = new Dictionary<TKey, TValue>();
            while (dataReader.Read())
            {
                // Both casts unbox, so the column types must match TKey and TValue exactly. A
                // DBNull key fails the cast, and a duplicate key makes Dictionary.Add throw
                // ArgumentException.
                result.Add((TKey)dataReader[keyAndValuePair.Key], (TValue)dataReader[keyAndValuePair.Value]);
            }

            return result;
        }

        protected virtual IDictionary<TKey, string> FillDictionary<TKey>(IDataReader dataReader, KeyValuePair<string, string[]> keyAndValuePair, string delimiter)
        {
            IDictionary<TKey, string> result = new Dictionary<TKey, string>();
            while (dataReader.Read())
            {
                string value = null;
                // Each listed column is written as text followed by the delimiter, and a DBNull
                // column adds an empty string. With columns "A" and "B" and delimiter ", ", this
                // gives "A, B, ".
                keyAndValuePair.Value.ToList().ForEach(v => { value += dataReader[v]?.ToString() + delimiter; });
                // TrimEnd removes any trailing characters that appear in the delimiter, so "A, B,
                // " becomes "A, B". A trailing comma or space in the last column's own value is
                // removed too. With no column names, value stays null and this line throws.
                value = value.TrimEnd(delimiter.ToCharArray());

                result.Add((TKey)dataReader[keyAndValuePair.Key], value);
            }

            return result;
        }

        protected virtual IList<TClass> FillList<TClass>(IDataReader dataReader)
        {
            IList<TClass> list = new List<TClass>();
            while (dataReader.Read())
            {
                // An unboxing cast of the first column, so its type must match TClass exactly. A
                // NULL cell fails for value types.
                list.Add((TClass)dataReader.GetValue(0));
            }
            return list;
        }

        protected virtual IList<TInterface> FillList<TInterface, TClass>(IDataReader dataReader, IDictionary<string, string> alternativeFieldMapping = null)
                where TInterface : class
                where TClass : class, TInterface, new()
        {
            IList<TInterface> list = new List<TInterface>();
            var classMapping = new ClassPropertyFieldMapping();
            var propertyInfo = typeof(TClass);
            var ignoreOtherFields = propertyInfo.GetCustomAttributes(typeof(IgnoreOtherDtoFieldsAttribute), false).Any();
            var propertiesInfo = propertyInfo.GetProperties();
            // The mapping is built once from the reader's schema, before any row is read, and then
            // reused for every row.
            if (classMapping.BuildFieldMapping(propertiesInfo, dataReader, propertyInfo.Name, ignoreOtherFields, alternativeFieldMapping) == 0)
            {
                classMapping.BuildFieldMapping(propertiesInfo, alternativeFieldMapping);
            }

            while (dataReader.Read())
            {
                var item = new TClass();
                foreach (var iFieldId in classMapping.Map.Keys)
                {
                    var prop = classMapping.Map[iFieldId];
                    object value = dataReader.GetValue(iFieldId);
                    // GetValue returns DBNull.Value rather than null for a NULL cell, so GetType
                    // is safe here.
                    Type sqlType = value.GetType();
                    if (sqlType != typeof(DBNull))
                    {
                        if (prop.PropertyType == typeof(string))
                        {
                            var val = ((string)value).Trim(); value = ("" == val ? null : val);
                        }
                        //---------------------------------------------------------------------------------
                        // Spezialbehandlung für fehlerhafte reverse-engineerte Property-Types
                        //---------------------------------------------------------------------------------
                        if ((prop.PropertyType == typeof(Char) || prop.PropertyType == typeof(Char?)) && (sqlType == typeof(String)))
                            value = Convert.ToChar(value);

                        prop.SetValue(item, value);
                    }
                }
                list.Add(item);
            }

            return list;
        }

        protected virtual void CloseConnection(IDbConnection connection)
        {
            // Only closes a connection whose State has the Open flag. Null or already closed
            // connections are left alone.
            if (null != connection && ((connection.State & ConnectionState.Open) == ConnectionState.Open))
            {
                connection.Close();
            }
        }

        /// <summary>
        /// The base version ignores everything but the exception. The connection state, command and
        /// parameters are passed so an override can use them in its message.
        /// </summary>
        protected virtual IxledorException HandleException(ConnectionState? connectionState, string commandText, CommandType commandType, IList<IDataParameter> dataParameters, Exception exception)
        {
            return new IxledorException(exception);
        }

        protected ProxyExecutionTrace GetNewTraceItem(string commandText, CommandType commandType, IList<IDataParameter> parameters)
        {
            // Returns null when no manager is assigned or the manager is inactive. The trace is
            // always typed as SQL Server, whatever the connection.
            var trace = this.ProxyExecutionTraceManager == null || false == this.ProxyExecutionTraceManager.IsActive ? null : new ProxyExecutionTrace(DatabaseConnectionType.SqlServer)
            {
                CommandName = commandText,
                CommandType = commandType
            };
            if (trace == null) return null;

            // The item is registered before the command runs, so the manager holds it even if
            // execution fails.
            this.ProxyExecutionTraceManager.AddItem(trace);

            return trace;
        }

        #endregion


        public virtual bool Compare(IDataProxy proxy)
        {
            // Compares this proxy's stored connection with the other proxy's Connection property.
            // In pool mode, reading that property on the other proxy can take a connection from
            // its pool.
            return this._connection.ConnectionString.EqualsNeutral(proxy.Connection.ConnectionString);
        }

        /// <summary>
        /// In pool mode, a closed replacement connection is what Connection returns from then on,
        /// instead of a pooled connection.
        /// </summary>
        public void ChangeConnection(IDbConnection newConnection)
        {
            _connection = newConnection;
        }

        public void AssignTraceManager(IProxyExecutionTraceManager manager) => _traceManager = manager;
    }
}
