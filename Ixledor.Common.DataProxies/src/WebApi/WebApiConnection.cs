/*
 * Presents a web API base URL as an IDbConnection: ConnectionString holds the URL, and State reads
 * Open from construction onward. Open only probes whether the address can be reached and turns bad
 * input into ArgumentException. Transactions, ChangeDatabase and CreateCommand throw
 * NotSupportedException, and Close and Dispose do nothing.
 */
using System;
using System.Data;
using System.Net;
using Ixledor.Common.Lib.Infrastructure.Net;

namespace Ixledor.Common.DataProxies.WebApi
{
    public class WebApiConnection : IDbConnection
    {
        public static string AuthenticationUserName = "api-client-user";
        public static string AuthenticationPassword = @"<api-password>";

        /// <summary>
        /// Runs the parameterless constructor first, then stores the URL.
        /// </summary>
        public WebApiConnection(string baseApiUrl) : this()
        {
            ConnectionString = baseApiUrl;
        }

        public WebApiConnection()
        {
            ConnectionTimeout = 0;
            Database = null;
            State = ConnectionState.Open;
        }

        public void Dispose()
        {
        }

        public IDbTransaction BeginTransaction()
        {
            throw new NotSupportedException();
        }

        public IDbTransaction BeginTransaction(IsolationLevel il)
        {
            throw new NotSupportedException();
        }

        public void Close()
        {
        }

        public void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        public IDbCommand CreateCommand()
        {
            throw new NotSupportedException();
        }

        public void Open()
        {
            try
            {
                // A null ConnectionString makes new Uri throw ArgumentNullException, which is
                // caught as ArgumentException, and an empty or malformed one throws
                // UriFormatException. The WebException for an unreachable host matches neither
                // catch, so it passes out unchanged.
                if (!SocketHelper.IsAvailable(new Uri(ConnectionString), 3))
                {
                    throw new WebException($"Unable to reach {ConnectionString}. Please check the values entered.");
                }
            }
            catch (ArgumentException)
            {
                throw new ArgumentException("The web api connection has not been provided");
            }
            catch (UriFormatException)
            {
                throw new ArgumentException("The web api connection is not in the correct format");
            }
        }

        #region Properties

        public string ConnectionString { get; set; }

        public int ConnectionTimeout { get; private set; }

        public string Database { get; private set; }

        public ConnectionState State { get; private set; }

        #endregion
    }
}
