using System;
using System.IO;
using System.Linq;
using System.Text;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Enums.Customer;
using Ixledor.Common.Lib.Enums.Deployment;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Lib.Infrastructure.Manager;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.Bootstrapper.BusinessLogic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Settings;
using Ixledor.Dramevio.ProductReleaseManagement.BusinessLogic;
using Ixledor.Dramevio.ProductReleaseManagement.BusinessObjects;
using Ixledor.Dramevio.ProductReleaseManagement.Validators;
using SqlServer.StandIn;
using Xunit;

namespace Ixledor.Tests.ProductReleaseManagement
{
    [Collection("The program's static proxy and container")]
    public class ProductReleaseManagementTests : IDisposable
    {
        // The program as the log-on leaves it: the user, the database's proxy.
        private readonly LoggedOnDatabase _database = new LoggedOnDatabase();

        public void Dispose() => _database.Dispose();

        private StandInDatabase Database => _database.Database;

        private static IDataProxy Proxy => DataProxy.StaticDataProxy;

        /// <summary>
        /// The database's releases, as the stand-in's ProductRelease table.
        /// </summary>
        private void Releases(params (int Major, int Minor, int Release, int Build)[] versions)
        {
            var table = _database.Table("ProductRelease", ("RecordStatus", typeof(byte)), ("ReleaseDate", typeof(DateTime)), ("MajorVersion", typeof(int)), ("MinorVersion", typeof(int)), ("ReleaseNumber", typeof(int)), ("BuildNumber", typeof(int)));
            foreach (var v in versions)
                table.Rows.Add(null, (byte)1, DateTime.Today, v.Major, v.Minor, v.Release, v.Build);
        }

        [Fact]
        public void TheSelfHostedBootstrapperSavesTheFilesOfTheDatabasesReleaseIntoAFolder()
        {
            var settings = _database.Table("Setting", ("SettingType", typeof(byte)), ("SettingId", typeof(int)), ("StringValue", typeof(string)), ("IntegerValue", typeof(int)));
            settings.Rows.Add(null, (byte)SettingType.Global, (int)GlobalSettingId.IxledorHostingEnvironmentType, null, (int)HostingEnvironmentType.SelfHosted);
            settings.Rows.Add(null, (byte)SettingType.Global, (int)GlobalSettingId.DramevioVersionNumber, "9.14.2.310");
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), _database.Name)).FullName;
            var previous = ManagerMode.StaticManagerMode;
            // As the launcher's start leaves it: the managers' mode.
            ManagerMode.StaticManagerMode = ManagerMode.CreateManagerMode(ManagerOptionMode.Login);
            try
            {
                var globalSettings = new GlobalSettingManager(Proxy, ManagerOptionMode.WriteThrough);
                var releases = new ProductReleaseSuperManager(null, globalSettings);
                void Release(int minor, int build, params (string Name, DeploymentFileType Type, string Content)[] files)
                {
                    var release = releases.ProductReleaseManager.CreateWorkSpaceForInsert(new ProductRelease { ReleaseDate = DateTime.Today, MajorVersion = 9, MinorVersion = minor, ReleaseNumber = 2, BuildNumber = build });
                    Assert.True(release.Commit(true));
                    foreach (var file in files)
                        Assert.True(releases.ProductReleaseFileManager.CreateWorkSpaceForInsert(new ProductReleaseFile { ProductReleaseId = release.Item.Id, FileName = file.Name, FileType = file.Type, FileData = file.Content == null ? null : BinaryDataHelper.Compress(Encoding.UTF8.GetBytes(file.Content)) }).Commit(true));
                }
                Release(13, 100, ("DramevioServiceUpdater.exe", DeploymentFileType.ServiceUpdaterExecutable, "updater 9.13"));
                Release(14, 310, ("updater.json", DeploymentFileType.ServiceUpdaterLaunchConfigurationFile, "[{\"FileName\":\"Polly.dll\"},{\"FileName\":\"DramevioServiceUpdater.exe\"}]"),
                    ("DramevioServiceUpdater.exe", DeploymentFileType.ServiceUpdaterExecutable, "updater 9.14"), ("Polly.dll", DeploymentFileType.ExecutableDependency, "polly"));
                Assert.Contains("failed validation", Assert.ThrowsAny<Exception>(() => Release(14, 311, ("index.json", DeploymentFileType.ReleaseIndexFile, null))).Message);

                var bootstrapper = DramevioBootstrapperSelector.GetBootstrapper(null, globalSettings, new ApplicationDataManager(Guid.Empty, 1, null), null, false);
                var result = bootstrapper.DownloadByDeploymentFileType(DeploymentFileType.ServiceUpdaterLaunchConfigurationFile, folder);

                Assert.True(result.Success);
                Assert.Equal("DramevioServiceUpdater.exe", result.ApplicationExeName);
                Assert.Equal("updater 9.14", File.ReadAllText(Path.Combine(folder, "DramevioServiceUpdater.exe")));
                Assert.Equal("polly", File.ReadAllText(Path.Combine(folder, "Polly.dll")));
                Assert.Equal("Polly.dll|DramevioServiceUpdater.exe|index.json", Database.Calls.Last(c => c.Text == "ip_ProductReleaseFileSelect").Parameters["fileNameList"]);
            }
            finally
            {
                ManagerMode.StaticManagerMode = previous;
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void CheckForUpdatesComparesTheInstalledMajorAndMinorWithTheLatestRelease()
        {
            Releases((3, 2, 5, 100), (3, 4, 0, 7), (2, 9, 9, 9));
            var manager = new ProductReleaseManager(Proxy, ManagerOptionMode.ContentList);

            Assert.True(manager.CheckForUpdates(DramevioApplicationId.Dramevio, new ProductVersionInfo { Major = 2, Minor = 9 }));
            Assert.True(manager.CheckForUpdates(DramevioApplicationId.Dramevio, new ProductVersionInfo { Major = 3, Minor = 1 }));
            Assert.False(manager.CheckForUpdates(DramevioApplicationId.Dramevio, new ProductVersionInfo { Major = 3, Minor = 4 }));
            Assert.False(manager.CheckForUpdates(DramevioApplicationId.Dramevio, new ProductVersionInfo { Major = 3, Minor = 5 }));
            Assert.False(manager.CheckForUpdates(DramevioApplicationId.Dramevio, new ProductVersionInfo { Major = 4, Minor = 0 }));
        }

        [Fact]
        public void NoReleaseMeansNoUpdate()
        {
            Releases();

            Assert.False(new ProductReleaseManager(Proxy, ManagerOptionMode.ContentList).CheckForUpdates(DramevioApplicationId.Dramevio, new ProductVersionInfo { Major = 1, Minor = 0 }));
        }

        [Fact]
        public void EachFileSelectionAsksTheProcedureForItsOwnFileType()
        {
            var manager = new ProductReleaseFileManager(Proxy, ManagerOptionMode.ContentList);

            manager.SelectDacpacs(12);
            manager.SelectInstallers(12, 30);
            manager.Select(12, false);

            var calls = Database.Calls.Where(c => c.Text == "ip_ProductReleaseFileSelect").Select(c => c.Parameters).ToList();
            Assert.Equal(3, calls.Count);
            Assert.Equal(12, calls[0]["ProductReleaseId"]);
            Assert.Equal(true, calls[0]["dacpacFileTypeOnly"]);
            Assert.Equal(false, calls[0]["includeAllFiles"]);
            Assert.Equal(false, calls[0]["installerFileTypeOnly"]);
            Assert.Equal(30, calls[1]["id"]);
            Assert.Equal(true, calls[1]["installerFileTypeOnly"]);
            Assert.Equal(true, calls[1]["includeData"]);
            Assert.Equal(true, calls[2]["includeAllFiles"]);
            Assert.Equal(false, calls[2]["dacpacFileTypeOnly"]);
        }

        [Fact]
        public void AReleaseNeedsItsVersionAndAScheduledInstallOutsideTheNextFourMinutes()
        {
            var validator = new ProductReleaseValidator(new ProductReleaseManager(Proxy, ManagerOptionMode.ContentList));
            var release = new ProductRelease { ReleaseDate = DateTime.Today, MajorVersion = 9, MinorVersion = 0, ReleaseNumber = 0, BuildNumber = 12 };

            Assert.True(validator.Validate(release, WorkspaceAction.New, true));

            release.ScheduledInstallDateTimeOffset = DateTimeOffset.Now.AddMinutes(2);
            Assert.False(validator.Validate(release, WorkspaceAction.New, true));
            Assert.NotNull(validator.GetExceptionByName("ScheduledInstallDateTimeOffset"));

            release.InstalledDateTimeOffset = DateTimeOffset.Now;
            Assert.True(validator.Validate(release, WorkspaceAction.New, true));

            release.InstalledDateTimeOffset = null;
            release.ScheduledInstallDateTimeOffset = DateTimeOffset.Now.AddMinutes(5);
            Assert.True(validator.Validate(release, WorkspaceAction.New, true));

            release.MajorVersion = 0;
            Assert.False(validator.Validate(release, WorkspaceAction.New, true));
        }

        [Fact]
        public void AReleaseFileNeedsItsReleaseANameOfAtMostThreeHundredCharactersAndItsData()
        {
            var validator = new ProductReleaseFileValidator(new ProductReleaseFileManager(Proxy, ManagerOptionMode.ContentList));
            var file = new ProductReleaseFile { ProductReleaseId = 4, FileName = "setup.msi", FileData = new byte[] { 1 } };

            Assert.True(validator.Validate(file, WorkspaceAction.New, true));

            file.FileName = new string('a', 301);
            Assert.False(validator.Validate(file, WorkspaceAction.New, true));

            file.FileName = "setup.msi";
            file.FileData = null;
            Assert.False(validator.Validate(file, WorkspaceAction.New, true));
        }
    }
}
