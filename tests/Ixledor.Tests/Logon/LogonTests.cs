using System;
using System.Data;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.DataProxies.WebApi;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.DependencyResolver;
using Ixledor.Common.Lib.Infrastructure.Net;
using SqlServer.StandIn;
using WebApi.StandIn;
using Xunit;

namespace Ixledor.Tests.Logon
{
    [Collection("The program's static proxy and container")]
    public class LogonTests
    {
        private class CloudConnection : BaseDatabaseConnection
        {
            public CloudConnection() : base(new IxledorHttpClientWrapper(new ProxySetting()), Guid.NewGuid())
            {
            }
        }

        private static Credential CloudCredential(int port) => new Credential { ServerName = "sql01", DatabaseName = "Logon", UserName = "ann", Password = "s3cret", LoginUsingInternet = true, LoginUrl = "http://127.0.0.1", UrlPort = port.ToString() };

        [Fact]
        public void WebRouteLogOnReachesTheDatabaseThroughTheWebApi()
        {
            if (!IoC.IsInitialised())
                IoC.InitializeWith(new DependencyResolverFactory("Ixledor.Common.Infrastructure.DependencyInjection.Unity.UnityDependencyResolver, Ixledor.Unity"));
            var check = new DataTable();
            check.Columns.Add("Result", typeof(int));
            check.Rows.Add(1);
            var database = StandInDatabase.Named("Logon");
            database.Results["ip_VerifyDatabaseConnection"] = check;
            var previous = DataProxy.StaticDataProxy;
            try
            {
                using (var api = new WebApiStandIn())
                {
                    Assert.Equal(SessionState.Ok, new CloudConnection().LogOn(CloudCredential(api.Port)));

                    Assert.IsType<WebApiGenericProxy>(DataProxy.StaticDataProxy);
                    Assert.Equal(1, DataProxy.StaticDataProxy.ExecuteScalar<int>("ip_VerifyDatabaseConnection"));
                    Assert.Equal(CommandType.StoredProcedure, database.Calls.Single(c => c.Text == "ip_VerifyDatabaseConnection").Type);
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
            var connection = new CloudConnection();

            Assert.Equal(SessionState.ErrorLoggingOn, connection.LogOn(CloudCredential(api.Port)));
            Assert.Equal($"Unable to reach http://127.0.0.1:{api.Port}. Please check the values entered.", connection.ErrorMessage);
        }
    }
}
