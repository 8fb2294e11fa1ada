using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.IO.Packaging;
using System.Linq;
using System.Text;
using Ixledor.Common.Deployment.BusinessObjects;
using Ixledor.Common.Deployment.Helpers;
using Ixledor.Common.Lib.Enums.Deployment;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Xunit;

namespace Ixledor.Tests.Deployment
{
    public class DeploymentTests : IDisposable
    {
        private readonly string _folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose() => Directory.Delete(_folder, true);

        private string Write(string relativePath, string content)
        {
            var path = Path.Combine(_folder, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
            return path;
        }

        [Fact]
        public void ReleaseIndexFileReadsBack()
        {
            var release = new Release
            {
                Version = "61.3",
                Branch = RepositoryBranch.HotFix,
                CreatedDateTime = new DateTime(2024, 5, 1, 10, 30, 0),
                Applications = new List<ApplicationItem> { new ApplicationItem { FileName = "Dramevio.exe", DisplayName = "Dramevio", DeploymentFileType = DeploymentFileType.PrimaryApplicationExecutable, Hash = "ab12", Guid = Guid.NewGuid() } },
                Dacpacs = new List<DacpacItem> { new DacpacItem { FileName = "Core.dacpac", DeploymentFileType = DeploymentFileType.DatabaseCoreDacpac } }
            };
            var indexPath = Path.Combine(_folder, Ixledor.Common.Deployment.Constants.File.IndexFileName);
            File.WriteAllBytes(indexPath, Encoding.UTF8.GetBytes(JsonConvertHelper.Serialise(release)));

            var read = JsonConvertHelper.Deserialise<Release>(Encoding.UTF8.GetString(FileIoHelper.GetBytesFromFile(indexPath)), false);

            Assert.Equal("61.3", read.Version);
            Assert.Equal(RepositoryBranch.HotFix, read.Branch);
            Assert.Equal(release.CreatedDateTime, read.CreatedDateTime);
            var application = Assert.Single(read.Applications);
            Assert.Equal(("Dramevio.exe", "ab12", release.Applications.First().Guid, DeploymentFileType.PrimaryApplicationExecutable), (application.FileName, application.Hash, application.Guid, application.DeploymentFileType));
            Assert.Equal(DeploymentFileType.DatabaseCoreDacpac, Assert.Single(read.Dacpacs).DeploymentFileType);
            Assert.Null(read.Installers);
        }

        [Fact]
        public void VersionIndexReadsComponentsAndOrdersNewestFirst()
        {
            const string index = "[{\"Version\":\"61.3.2\",\"Build\":\"120\",\"Branch\":2,\"IsEnabled\":true,\"Batch\":4,\"Components\":[{\"Type\":1,\"Version\":\"119.4\"}]}," +
                                 "{\"Version\":\"61.12.0\",\"Build\":\"7\",\"Branch\":2,\"IsEnabled\":false}]";

            var versions = JsonConvertHelper.Deserialise<List<ReleaseVersion>>(index);

            var component = Assert.Single(versions[0].Components);
            Assert.Equal(("CefSharp", "119.4"), (component.Name, component.Version));
            Assert.Equal("61.3.2.120", versions[0].FullVersion);
            Assert.Equal(610000003, versions[0].SortOrder);
            versions.Sort(new ReleaseVersionComparer());
            Assert.Equal(new[] { "61.12.0", "61.3.2" }, versions.Select(v => v.Version));
        }

        [Fact]
        public void ZipArchiveRoundTrips()
        {
            Write(@"app/Dramevio.exe.config", "<configuration/>");
            Write(@"app/lib/Ixledor.dll", "binary");
            var zipPath = Path.Combine(_folder, "app.zip");

            ZipCompressionHelper.CreateZipArchive(Path.Combine(_folder, "app"), zipPath);
            ZipCompressionHelper.Extract(zipPath, Path.Combine(_folder, "out"));

            Assert.Equal("<configuration/>", File.ReadAllText(Path.Combine(_folder, "out", "Dramevio.exe.config")));
            Assert.Equal("binary", File.ReadAllText(Path.Combine(_folder, "out", "lib", "Ixledor.dll")));
        }

        [Fact]
        public void ZipArchiveOfAFolderNamedWithATrailingSeparatorKeepsItsEntryNames()
        {
            Write(@"app/lib/Ixledor.dll", "binary");
            var zipPath = Path.Combine(_folder, "app.zip");

            ZipCompressionHelper.CreateZipArchive(Path.Combine(_folder, "app") + Path.DirectorySeparatorChar, zipPath);
            ZipCompressionHelper.Extract(zipPath, Path.Combine(_folder, "out"));

            Assert.Equal("binary", File.ReadAllText(Path.Combine(_folder, "out", "lib", "Ixledor.dll")));
        }

        [Fact]
        public void ZipExtractionRefusesEntriesOutsideItsFolderAndExistingFiles()
        {
            var zipPath = Path.Combine(_folder, "evil.zip");
            using (var archive = ZipFile.Open(zipPath, ZipArchiveMode.Create))
            {
                archive.CreateEntry("../escaped.txt");
            }
            Assert.Throws<IOException>(() => ZipCompressionHelper.Extract(zipPath, Path.Combine(_folder, "out")));
            Assert.False(File.Exists(Path.Combine(_folder, "escaped.txt")));

            Write(@"app/a.txt", "new");
            ZipCompressionHelper.CreateZipArchive(Path.Combine(_folder, "app"), zipPath);
            Write(@"out/a.txt", "old");
            Assert.Throws<IOException>(() => ZipCompressionHelper.Extract(zipPath, Path.Combine(_folder, "out")));
            ZipCompressionHelper.Extract(zipPath, Path.Combine(_folder, "out"), true);
            Assert.Equal("new", File.ReadAllText(Path.Combine(_folder, "out", "a.txt")));
        }

        [Fact]
        public void FileHashChangesWhenTheFileDoes()
        {
            var path = Write("a.dll", "abc");
            var hash = FileHashHelper.CreateHashAsHexadecimalString(File.ReadAllBytes(path));

            Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", hash);
            File.AppendAllText(path, "d");
            Assert.NotEqual(hash, FileHashHelper.CreateHashAsHexadecimalString(File.ReadAllBytes(path)));
        }

        [Fact]
        public void DacpacTakesItsPreCompareScriptAndGivesItBackOnce()
        {
            var dacpacPath = Path.Combine(_folder, "Core.dacpac");
            using (var package = Package.Open(dacpacPath, FileMode.Create))
            {
                var model = package.CreatePart(new Uri("/model.xml", UriKind.Relative), "text/xml");
                using (var writer = new StreamWriter(model.GetStream()))
                {
                    writer.Write("<DataSchemaModel/>");
                }
            }
            var script = Write("precompare.sql", "DROP VIEW dbo.OldView;");
            var helper = new DacpacPackageHelper(dacpacPath);

            helper.AddPreCompareScript(script);

            Assert.Equal("DROP VIEW dbo.OldView;", helper.GetPreCompareScript());
            Assert.Null(helper.GetPreCompareScript());
            using (var package = Package.Open(dacpacPath, FileMode.Open))
            {
                Assert.True(package.PartExists(new Uri("/model.xml", UriKind.Relative)));
            }
        }
    }
}
