using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.DataProxies.SqlClient;
using Ixledor.Common.Deployment.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Enums.Customer;
using Ixledor.Common.Lib.Enums.Deployment;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Lib.Infrastructure.Manager;
using Ixledor.Common.Lib.Infrastructure.Net;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.Bootstrapper.BusinessLogic;
using Ixledor.Dramevio.Bootstrapper.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Lib.Settings;
using LicensingApi.StandIn;
using Newtonsoft.Json;
using SqlServer.StandIn;
using Xunit;

namespace Ixledor.Tests.Bootstrapper
{
    [Collection("The program's static proxy and container")]
    public class BootstrapperTests : IDisposable
    {
        /// <summary>
        /// One database GUID for every run: the program keeps each database's application under
        /// the user's application data.
        /// </summary>
        private static readonly Guid DatabaseGuid = new Guid("0b6f5e2a-8d3c-4f71-b9e4-27a1c5d8e360");

        private readonly Credential _credential = new Credential { ServerName = "sql01", DatabaseName = "Bootstrapper" + Guid.NewGuid().ToString("N"), UserName = "ann", Password = "s3cret" };

        private readonly ApplicationDataManager _applicationData = new ApplicationDataManager(DatabaseGuid, 1, null);

        private readonly ManagerMode _previousManagerMode = ManagerMode.StaticManagerMode;

        /// <summary>
        /// The launcher's managers work in the mode that its start sets.
        /// </summary>
        public BootstrapperTests()
        {
            ManagerMode.StaticManagerMode = ManagerMode.CreateManagerMode(ManagerOptionMode.Login);
        }

        /// <summary>
        /// The application that the launcher would start: here an assembly with a file version of
        /// its own.
        /// </summary>
        private static string ApplicationSource => typeof(JsonConvert).Assembly.Location;

        private static string ApplicationVersion => FileVersionInfo.GetVersionInfo(ApplicationSource).FileVersion;

        /// <summary>
        /// The bootstrapper as the launcher selects it, for a self-hosted database (the SQL Server
        /// stand-in) at the given version.
        /// </summary>
        private IDramevioBootstrapper Bootstrapper(string databaseVersion)
        {
            var database = StandInDatabase.Named(_credential.DatabaseName);
            if (database.Tables.Tables.Contains("Setting"))
                database.Tables.Tables.Remove("Setting");
            StoreSettings(database, HostingEnvironmentType.SelfHosted, databaseVersion);

            var globalSettings = new GlobalSettingManager(new DatabaseProxy(new ConnectionPoolSqlClient(_credential.GetConnectionString())), ManagerOptionMode.WriteThrough);
            return DramevioBootstrapperSelector.GetBootstrapper(null, globalSettings, _applicationData, null, false);
        }

        /// <summary>
        /// The global settings that the bootstrapper's selection and update check read: the
        /// company's GUID, the hosting type and the database's version.
        /// </summary>
        private static void StoreSettings(StandInDatabase database, HostingEnvironmentType hosting, string version)
        {
            var table = LoggedOnDatabase.Table(database, "Setting", ("SettingType", typeof(byte)), ("SettingId", typeof(int)), ("StringValue", typeof(string)), ("IntegerValue", typeof(int)));
            table.Rows.Add(null, (byte)SettingType.Global, (int)GlobalSettingId.IxledorCompanyGuid, Guid.NewGuid().ToString());
            table.Rows.Add(null, (byte)SettingType.Global, (int)GlobalSettingId.IxledorHostingEnvironmentType, null, (int)hosting);
            table.Rows.Add(null, (byte)SettingType.Global, (int)GlobalSettingId.DramevioVersionNumber, version);
        }

        public void Dispose()
        {
            File.Delete(_applicationData.DramevioApplicationFilePath);
            ManagerMode.StaticManagerMode = _previousManagerMode;
        }

        [Fact]
        public void UpdateIsRequiredWhenTheDatabaseIsNewerOrTheApplicationIsMissing()
        {
            File.Delete(_applicationData.DramevioApplicationFilePath);
            Assert.True(Bootstrapper(ApplicationVersion).IsUpdateRequired());

            File.Copy(ApplicationSource, _applicationData.DramevioApplicationFilePath);
            var version = Version.Parse(ApplicationVersion);
            Assert.True(Bootstrapper(new Version(version.Major, version.Minor, version.Build, version.Revision + 1).ToString()).IsUpdateRequired());
            Assert.False(Bootstrapper(ApplicationVersion).IsUpdateRequired());
            Assert.False(Bootstrapper(new Version(version.Major - 1, 0, 0, 0).ToString()).IsUpdateRequired());
        }

        [Fact]
        public void WithoutAReleaseIndexThereIsNoAddInToBootstrap()
        {
            var bootstrapper = Bootstrapper(ApplicationVersion);
            File.Delete(Path.Combine(_applicationData.DramevioApplicationFolderPath, "index.json"));

            Assert.Null(bootstrapper.GetWordAddIn());
            Assert.Null(bootstrapper.GetOutlookAddIn());
        }

        [Fact]
        public void AnAddInOrExecutableNotYetInTheFolderNeedsItsUpdate()
        {
            var bootstrapper = Bootstrapper("9.0.0.0");
            var indexFile = Path.Combine(_applicationData.DramevioApplicationFolderPath, "index.json");
            File.WriteAllText(indexFile, JsonConvert.SerializeObject(new Release { Applications = new List<ApplicationItem>
            {
                new ApplicationItem { FileName = "Missing.WordAddin.vsto", DeploymentFileType = DeploymentFileType.WordAddInManifestBootstrapper },
                new ApplicationItem { FileName = "MissingManagementUtility.exe", DeploymentFileType = DeploymentFileType.ManagementExecutable }
            } }));
            try
            {
                Assert.True(bootstrapper.GetWordAddIn().IsUpdateRequired);
                Assert.True(bootstrapper.GetApplicationExecutables().Single().IsUpdateRequired);
            }
            finally
            {
                File.Delete(indexFile);
            }
        }

        /// <summary>
        /// The hosted route, in a domain of its own as the launcher's process, whose configuration
        /// points the app setting IxledorApiUrl at the licensing API's stand-in.
        /// </summary>
        [Fact]
        public void HostedUpdateEndsInTheLicensingApisRefusal()
        {
            using (var licensingApi = new LicensingApiStandIn())
            {
                var configurationFile = Path.GetTempFileName();
                File.WriteAllText(configurationFile, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile)
                    .Replace("<appSettings>", $"<appSettings><add key=\"IxledorApiUrl\" value=\"{licensingApi.Url}\" />"));
                var launcher = AppDomain.CreateDomain("Launcher", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = configurationFile });
                try
                {
                    launcher.DoCallBack(UpdateHostedDramevio);

                    Assert.True((bool)launcher.GetData("IsUpdateRequired"));
                    Assert.Equal("Failed to authenticate with the Ixledor Api: Unknown customer identifier.", launcher.GetData("ErrorMessage"));
                    Assert.False((bool)launcher.GetData("Downloaded"));
                }
                finally
                {
                    AppDomain.Unload(launcher);
                    File.Delete(configurationFile);
                }
            }
        }

        /// <summary>
        /// As the launcher after a log-on to an Ixledor-hosted database: the bootstrapper it selects,
        /// the update check, and the download on a pool thread, whose exception the launcher shows.
        /// </summary>
        private static void UpdateHostedDramevio()
        {
            ManagerMode.StaticManagerMode = ManagerMode.CreateManagerMode(ManagerOptionMode.Login);
            using (var database = new LoggedOnDatabase())
            {
                StaticUserProxy.UserProxy.LoginCredentials = new Credential { ServerName = "sql01", DatabaseName = database.Name, UserName = "ann", Password = "s3cret" };
                StoreSettings(database.Database, HostingEnvironmentType.IxledorHosted, ApplicationVersion);

                var applicationData = new ApplicationDataManager(DatabaseGuid, 1, null);
                File.Delete(applicationData.DramevioApplicationFilePath);
                var globalSettings = new GlobalSettingManager(DataProxy.StaticDataProxy, ManagerOptionMode.WriteThrough);
                var bootstrapper = DramevioBootstrapperSelector.GetBootstrapper(new IxledorHttpClientWrapper(new ProxySetting()), globalSettings, applicationData, null, false);

                AppDomain.CurrentDomain.SetData("IsUpdateRequired", bootstrapper.IsUpdateRequired());
                var exception = Record.Exception(() => Task.Run(() => bootstrapper.DownloadDramevio()).GetAwaiter().GetResult());
                AppDomain.CurrentDomain.SetData("ErrorMessage", exception?.Message);
                AppDomain.CurrentDomain.SetData("Downloaded", File.Exists(applicationData.DramevioApplicationFilePath));
            }
        }

        [Fact]
        public void CredentialPackedForTheApplicationReadsBackThere()
        {
            File.Copy(ApplicationSource, _applicationData.DramevioApplicationFilePath, true);
            var bootstrapper = Bootstrapper(ApplicationVersion);

            // As the launcher starts the application: its credential for the application's file.
            var argument = Credential.CredentialAsBase64(_credential, bootstrapper.DramevioApplicationFilePath);

            // An application before 9.12 takes the credential unpacked.
            Assert.False(new BinaryDataHelper(Credential.DefaultCommandPassword).IsPacked(argument));
            var read = Credential.GetCredentialFromStartUpArguments(new[] { argument });
            Assert.True(_credential.IsTheSame(read));
            Assert.Equal("s3cret", read.Password);
        }
    }
}
