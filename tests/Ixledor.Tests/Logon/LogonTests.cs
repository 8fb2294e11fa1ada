using System;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.DataProxies.SqlClient;
using Ixledor.Common.DataProxies.WebApi;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Enums.Customer;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.DependencyResolver;
using Ixledor.Common.Lib.Infrastructure.Net;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Settings;
using SqlServer.StandIn;
using WebApi.StandIn;
using Xunit;

namespace Ixledor.Tests.Logon
{
    [Collection("The program's static proxy and container")]
    public class LogonTests
    {
        public LogonTests()
        {
            if (!IoC.IsInitialised())
                IoC.InitializeWith(new DependencyResolverFactory("Ixledor.Common.Infrastructure.DependencyInjection.Unity.UnityDependencyResolver, Ixledor.Unity"));
        }

        /// <summary>
        /// One database GUID for every run: the program keeps a folder of each database's local
        /// settings under the user's application data.
        /// </summary>
        private static readonly Guid DatabaseGuid = new Guid("5d1c3a0e-4b7f-4c1e-9a5b-0c2e8f6d4a17");

        /// <summary>
        /// The launcher's one HTTP client, a singleton of its container, that each of its log-ons is given.
        /// </summary>
        private static readonly IxledorHttpClientWrapper HttpClient = new IxledorHttpClientWrapper(new ProxySetting());

        /// <summary>
        /// The connection as the launcher builds it for each log-on.
        /// </summary>
        private static DramevioDatabaseConnection LauncherConnection() =>
            new DramevioDatabaseConnection(HttpClient, DramevioApplicationId.DramevioLauncher, DramevioApplicationGuid.DramevioLauncher, false);

        private static Credential CloudCredential(int port, string databaseName = "Logon") => new Credential { ServerName = "sql01", DatabaseName = databaseName, UserName = "ann", Password = "s3cret", LoginUsingInternet = true, LoginUrl = "http://127.0.0.1", UrlPort = port.ToString() };

        /// <summary>
        /// A stand-in database with these users and no licence.
        /// </summary>
        private static string LicencelessDatabase(params string[] userNames)
        {
            var databaseName = "Logon" + Guid.NewGuid().ToString("N");
            var database = StandInDatabase.Named(databaseName);
            database.Results["ip_VerifyDatabaseConnection"] = LoggedOnDatabase.Result(("Result", 1));
            var settings = LoggedOnDatabase.Table(database, "Setting", ("SettingType", typeof(byte)), ("SettingId", typeof(int)), ("StringValue", typeof(string)), ("IntegerValue", typeof(int)));
            settings.Rows.Add(null, (byte)SettingType.Global, (int)GlobalSettingId.IxledorCompanyGuid, Guid.NewGuid().ToString());
            settings.Rows.Add(null, (byte)SettingType.Global, (int)GlobalSettingId.IxledorDatabaseGuid, DatabaseGuid.ToString());
            settings.Rows.Add(null, (byte)SettingType.Global, (int)GlobalSettingId.IxledorHostingEnvironmentType, null, (int)HostingEnvironmentType.FullyHosted);
            var users = LoggedOnDatabase.Table(database, "User", ("UserName", typeof(string)), ("RecordType", typeof(byte)));
            foreach (var userName in userNames)
                users.Rows.Add(null, userName, (byte)UserRecordType.User);
            var serverDateTime = LoggedOnDatabase.Result(("Now", DateTime.Now));
            serverDateTime.TableName = "ServerDateTime";
            database.Tables.Tables.Add(serverDateTime);
            // The session the database opens for a count of no licences: it refuses the count.
            database.Results["ip_SessionItemInitiate"] = LoggedOnDatabase.Result(("SessionGuid", Guid.NewGuid()), ("SessionState", (byte)SessionState.LicenseCountExceeded));
            return databaseName;
        }

        [Fact]
        public void WebRouteLogOnReachesTheDatabaseAndIsRefusedAtTheLicenceCheck()
        {
            var databaseName = LicencelessDatabase("ann");
            var previous = DataProxy.StaticDataProxy;
            try
            {
                using (var api = new WebApiStandIn())
                {
                    var connection = LauncherConnection();
                    Assert.Equal(SessionState.NoActiveLicenses, connection.LogOn(CloudCredential(api.Port, databaseName)));
                    Assert.Equal("You do not have any active licenses.", connection.ErrorMessage);

                    Assert.IsType<WebApiGenericProxy>(DataProxy.StaticDataProxy);
                    Assert.Equal("ip_VerifyDatabaseConnection", StandInDatabase.Named(databaseName).Calls.First().Text);
                }
            }
            finally
            {
                DataProxy.StaticDataProxy = previous;
            }
        }

        [Fact]
        public void DirectLogOnsOfTwoUsersAreRefusedAtTheLicenceCheckAndAnUnknownUserIsNamed()
        {
            var databaseName = LicencelessDatabase("ann", "bob");
            var previous = DataProxy.StaticDataProxy;
            try
            {
                foreach (var userName in new[] { "ann", "bob" })
                {
                    var connection = LauncherConnection();
                    Assert.Equal(SessionState.NoActiveLicenses, connection.LogOn(new Credential { ServerName = "sql01", DatabaseName = databaseName, UserName = userName, Password = "s3cret" }));
                    Assert.Equal("You do not have any active licenses.", connection.ErrorMessage);
                    Assert.IsType<DatabaseProxy>(DataProxy.StaticDataProxy);
                }

                var unknown = LauncherConnection();
                Assert.Equal(SessionState.InvalidUser, unknown.LogOn(new Credential { ServerName = "sql01", DatabaseName = databaseName, UserName = "cy", Password = "s3cret" }));
                Assert.Equal("The user with the user name cy either does not exist or is not longer registered!", unknown.ErrorMessage);
            }
            finally
            {
                DataProxy.StaticDataProxy = previous;
            }
        }

        [Fact]
        public void WebRouteLogOnAfterAMistypedOneInTheSameLauncherReachesTheLicenceCheck()
        {
            var databaseName = LicencelessDatabase("ann");
            var previous = DataProxy.StaticDataProxy;
            try
            {
                using (var api = new WebApiStandIn())
                {
                    var mistyped = CloudCredential(api.Port, databaseName);
                    mistyped.UserName = "anne";
                    Assert.Equal(SessionState.InvalidUser, LauncherConnection().LogOn(mistyped));

                    var connection = LauncherConnection();
                    Assert.Equal(SessionState.NoActiveLicenses, connection.LogOn(CloudCredential(api.Port, databaseName)));
                    Assert.Equal("You do not have any active licenses.", connection.ErrorMessage);
                }
            }
            finally
            {
                DataProxy.StaticDataProxy = previous;
            }
        }

        [Fact]
        public void WebRouteLogOnToAHostWithoutTheWebApiGivesTheErrorMessage()
        {
            var api = new WebApiStandIn();
            api.Dispose();
            var connection = LauncherConnection();

            Assert.Equal(SessionState.ErrorLoggingOn, connection.LogOn(CloudCredential(api.Port)));
            Assert.Equal($"Unable to reach http://127.0.0.1:{api.Port}. Please check the values entered.", connection.ErrorMessage);
        }

        [Fact]
        public void AUserNamedLikeOrAfterItsDatabaseKeepsItsWholeNameInALogonError()
        {
            Assert.Equal("Login failed for user 'Acme'.", LoginHelper.RemovePrefixDatabaseName("Acme", "Acme", "Login failed for user 'Acme'."));
            Assert.Equal("AcmeAdmin", LoginHelper.RemovePrefixDatabaseName("Acme", "AcmeAdmin"));
            Assert.Equal("Login failed for user 'Bob'.", LoginHelper.RemovePrefixDatabaseName("Acme", "Bob", "Login failed for user 'Acme_Bob'."));
        }
    }
}
