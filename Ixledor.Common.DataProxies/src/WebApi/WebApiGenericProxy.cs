/*
 * Implements IDataProxy over HTTP. Each call packs the command text, parameters, command type and
 * database connection string into an ApiDataContainer. It posts this to an endpoint under
 * api/data/proxy/generic, chosen by the kind of result wanted: scalar, nonquery, single or list.
 * Rows come back as name-to-value dictionaries and become TClass instances by matching writable
 * property names case-insensitively, with light value conversion. Tracing happens only after
 * AssignTraceManager has supplied an active manager. Several members throw
 * NotImplementedException, and commandTimeout is not passed on.
 */
using Ixledor.Common.DataProxies.Helpers;
using Ixledor.Common.Interfaces.BusinessLogic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Enums;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Exceptions;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Infrastructure.Net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;

namespace Ixledor.Common.DataProxies.WebApi
{
    public class WebApiGenericProxy : BaseWebApiProxy, IDataProxy
    {
        /// <summary>
        /// Null until AssignTraceManager runs; while it is null or inactive, no traces are made.
        /// </summary>
        private IProxyExecutionTraceManager _traceManager;

        public WebApiGenericProxy(IIxledorHttpClientWrapper httpClient, IDbConnection connection, string databaseConnectionString) : base(httpClient, connection, databaseConnectionString)
        {
        }
        /// <summary>
        /// Exposes the connection held by the base class; nothing in this class runs commands on
        /// it.
        /// </summary>
        public IDbConnection Connection => WebConnection;
        public IProxyExecutionTraceManager ProxyExecutionTraceManager => _traceManager;

        public TReturnValue AsyncExecuteNonQuery<TReturnValue>(string commandText, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null, IDictionary<string, string> alternativeFieldMapping = null)
        {
            throw new NotImplementedException("AsyncExecuteNonQuery is not currently implemented in any data proxies");
        }
        public T ExecuteScalar<T>(string commandText, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null)
        {
            return ExecuteCommand(commandText, parameters, commandType, container => Post<T>(GetRequestUri("scalar"), container));
        }
        public bool ExecuteNonQuery(string commandText, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null)
        {
            // Returns the bool the nonquery endpoint sends back, without checking it.
            return ExecuteCommand(commandText, parameters, commandType, container => Post<bool>(GetRequestUri("nonquery"), container));
        }
        public TInterface ExecuteFirst<TInterface, TClass>(string commandText, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null, IDictionary<string, string> alternativeFieldMapping = null) where TInterface : class where TClass : class, TInterface, new()
        {
            // A null single-row response yields null, while an empty dictionary yields a new
            // TClass with default values.
            return ExecuteCommand(commandText, parameters, commandType, container => MapAndFill<TInterface, TClass>(Post<IDictionary<string, object>>(GetRequestUri("single"), container)));
        }

        public ICollection<TInterface> Execute<TInterface, TClass>(string commandText, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null, IDictionary<string, string> alternativeFieldMapping = null) where TInterface : class where TClass : class, TInterface, new()
        {
            // A null list response becomes an empty list through ?.ToList and MapAndFillList, and
            // each row dictionary gives one item.
            return ExecuteCommand<IList<TInterface>>(commandText, parameters, commandType, container => MapAndFillList<TInterface, TClass>(Post<IEnumerable<IDictionary<string, object>>>(GetRequestUri("list"), container)?.ToList()));
        }
        public ICollection<TClass> Execute<TClass>(string commandText, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null)
        {
            throw new NotImplementedException();
        }
        public IDictionary<TKey, TValue> ExecuteDictionary<TKey, TValue>(string commandText, KeyValuePair<string, string> keyAndValuePair, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null)
        {
            throw new NotImplementedException();
        }

        public IDictionary<TKey, string> ExecuteDictionary<TKey>(string commandText, KeyValuePair<string, string[]> keyAndValuePair, string delimiter, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null)
        {
            throw new NotImplementedException();
        }
        public IList<TValue> ExecuteList<TValue>(string commandText, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null)
        {
            throw new NotImplementedException();
        }

        public void ChangeConnection(IDbConnection newConnection)
        {
            throw new NotImplementedException("ChangeConnection not implemented on WebApiGenericProxy");
        }
        public bool Compare(IDataProxy proxy)
        {
            // Always false, so no proxy compares as equal to this one, itself included.
            return false;
        }

        public void AssignTraceManager(IProxyExecutionTraceManager manager) => _traceManager = manager;


        [ExcludeFromCodeCoverage]
        private TResult ExecuteCommand<TResult>(string commandText, IList<IDataParameter> parameters, CommandType commandType, Func<ApiDataContainer, TResult> result)
        {
            ProxyExecutionTrace trace = null;
            try
            {
                // The payload is built before the trace exists. A failure here, such as
                // Cast<DataParameter> throwing InvalidCastException for another IDataParameter
                // class, always escapes unwrapped.
                var apiDataContainer = CreatePostPayload(commandText, parameters, commandType);

                trace = GetNewTraceItem(commandText, commandType);
                if (trace != null)
                    trace.FullCommandText = DataProxyHelper.GetFullSqlStatement(commandText, commandType, parameters);
                trace?.ExecutionStarted();

                // The delegate performs the HTTP post and any mapping, so request and mapping
                // failures are both caught below.
                var r = result(apiDataContainer);

                // Only IList results record a row count: Execute's list does, while ExecuteFirst's
                // single object does not.
                if (trace != null)
                    switch (r)
                    {
                        case IList list:
                            trace.RowCount = list.Count;
                            break;
                    }

                return r;
            }
            catch (Exception e)
            {
                // With tracing off, the original exception goes up as is and is not wrapped in
                // IxledorException.
                if (trace == null)
                    throw;

                trace.ExecutionFailed = true;
                trace.ExecutionFailureMessage = e.Message;

                // With tracing on, the trace is marked failed and the error is rethrown wrapped
                // with the full SQL text; nothing is logged here.
                throw HandleException(commandText, commandType, parameters, e);
            }
            finally
            {
                // Completes and saves the trace on success and failure alike.
                if (trace != null)
                {
                    trace.ExecutionCompleted();
                    trace.Save();
                }
            }
        }
        /// <summary>
        /// Builds the address for one endpoint, such as list, under the generic proxy route using
        /// CreateRequestUri.
        /// </summary>
        private string GetRequestUri(string endpoint) => CreateRequestUri("api/data/proxy/generic", endpoint);
        private ApiDataContainer CreatePostPayload(string commandText, IEnumerable<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure)
        {
            // Parameters must be DataParameter instances, because Cast throws for any other class;
            // a null parameter list stays null in the payload.
            var apiDataContainer = new ApiDataContainer 
            { 
                Connection = DatabaseConnectionString,
                Parameters = parameters?.Cast<DataParameter>().ToList(),
                Text = commandText,
                Type = commandType 
            };

            if (apiDataContainer == null)
                throw new ArgumentException(ApiDataContainerNullMessage);

            return apiDataContainer;
        }
        private ProxyExecutionTrace GetNewTraceItem(string commandText, CommandType commandType)
        {
            // A trace is made only when a manager exists and is active, and it is registered with
            // that manager before it is returned.
            var trace = ProxyExecutionTraceManager == null || !ProxyExecutionTraceManager.IsActive
                ? null
                : new ProxyExecutionTrace(DatabaseConnectionType.Api)
                {
                    CommandName = commandText,
                    CommandType = commandType
                };

            if (trace == null)
                return null;

            ProxyExecutionTraceManager.AddItem(trace);
            return trace;
        }
        private static IxledorException HandleException(string commandText, CommandType commandType, ICollection<IDataParameter> dataParameters, Exception exception)
        {
            // Wraps the exception without logging it; the first argument is the full SQL text
            // rebuilt with the exception.
            return new IxledorException(DataProxyHelper.GetFullSqlStatement(commandText, commandType, dataParameters, exception), exception);
        }

        #region Map/Fill Operations

        private static IDictionary<int, PropertyInfo> Map<TClass>() where TClass : class
        {
            // Builds the mapping from the properties of TClass alone, with no reader, so its keys
            // serve only to reach the PropertyInfo values.
            var mapper = new ClassPropertyFieldMapping();
            var properties = typeof(TClass).GetProperties();
            mapper.BuildFieldMapping(properties, null);
            return mapper.Map;
        }
        private static TInterface MapAndFill<TInterface, TClass>(IDictionary<string, object> genericSingle) where TInterface : class where TClass : class, TInterface, new()
        {
            return genericSingle == null ? null : Fill<TInterface, TClass>(Map<TClass>(), genericSingle);
        }
        private static TInterface Fill<TInterface, TClass>(IDictionary<int, PropertyInfo> mapping, IDictionary<string, object> genericSingle) where TInterface : class where TClass : class, TInterface, new()
        {
            // A null or empty row gives a TClass with default values rather than null.
            if (genericSingle.IsNullOrEmpty())
                return new TClass();

            var instance = new TClass();
            foreach (var propertyInfo in mapping.Keys.Select(key => mapping[key]))
            {
                // Read-only properties are skipped.
                if (!propertyInfo.CanWrite)
                    continue;

                object value = null;
                // Keys and property names are compared after ToLowerInvariant, so ORDERID fills
                // OrderId. With no match the value is null, and it still goes through GetValue and
                // is set.
                value = genericSingle.FirstOrDefault(i => i.Key.ToLowerInvariant() == propertyInfo.Name.ToLowerInvariant()).Value;
                propertyInfo.SetValue(instance, GetValue(value, propertyInfo.PropertyType));
            }

            return instance;
        }
        private static IList<TInterface> MapAndFillList<TInterface, TClass>(IList<IDictionary<string, object>> genericList) where TInterface : class where TClass : class, TInterface, new()
        {
            // Null or empty input returns a new empty list, never null.
            if (genericList.IsNullOrEmpty())
                return new List<TInterface>();

            return FillList<TInterface, TClass>(Map<TClass>(), genericList);
        }
        private static IList<TInterface> FillList<TInterface, TClass>(IDictionary<int, PropertyInfo> mapping, IList<IDictionary<string, object>> genericList) where TInterface : class where TClass : class, TInterface, new()
        {
            var list = new List<TInterface>();
            if (genericList.IsNullOrEmpty())
                return list;

            // Each row dictionary is filled in order, using the same mapping built once per call.
            foreach (var instance in genericList.Select(item => Fill<TInterface, TClass>(mapping, item)).Where(instance => instance != null))
                list.Add(instance);

            return list;
        }
        private static object GetValue(object value, Type type)
        {
            // Byte arrays arrive as Base64 text, and an empty string becomes null.
            if (type == typeof(byte[]) && value is string stringValue)
                return string.IsNullOrEmpty(stringValue) ? null : stringValue.FromBase64StringToBytes();

            // DateTimeOffset values pass through unchanged for DateTimeOffset targets, nullable or
            // not.
            if (type == typeof(DateTimeOffset) && value is DateTimeOffset offset1)
                return offset1;
            if (type == typeof(DateTimeOffset?) && value is DateTimeOffset offset2)
                return offset2;

            // For DateTime targets, an offset value is converted to this machine's local time, so
            // the offset itself is lost.
            if (type == typeof(DateTime) && value is DateTimeOffset offset3)
                return offset3.LocalDateTime;
            if (type == typeof(DateTime?) && value is DateTimeOffset offset4)
                return offset4.LocalDateTime;

            // Any other value is trimmed if it is text, then converted to the property type by
            // NullableHelper.GetValueOrNull.
            return NullableHelper.GetValueOrNull(TrimWhiteSpaceIfString(value), type);
        }
        private static object TrimWhiteSpaceIfString(object value)
        {
            // Null stays null and non-strings pass unchanged. Text is trimmed, and whitespace-only
            // text becomes null, so '  ab ' gives 'ab' and '   ' gives null.
            if (value == null)
                return null;

            if (!(value is string s))
                return value;

            var text = s.Trim();
            return text == string.Empty ? null : text;
        }
        #endregion
    }
}
