/*
 * Fetches release metadata and files from a download server over HTTP with basic authorization,
 * checks each packed file against a hash of its unpacked bytes, and turns the results into a
 * product release plus a list of typed release files. Version lists come from index.json under the
 * major-version folder, and a release's own index.json lists its applications, dacpacs and
 * installers. Each application also has a packed dependencies file that lists more files. The
 * download methods make a new temporary folder, save the release index there, download into it,
 * and then read the files back to build the returned entries, so every read must come after its
 * download into the same folder. Progress messages go out through the OnFileDownload event.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Ixledor.Common.Deployment.BusinessObjects;
using Ixledor.Common.Deployment.Helpers;
using Ixledor.Common.Interfaces.BusinessObjects.ProductRelease;
using Ixledor.Common.Lib.Enums.Deployment;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.Assembly;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Infrastructure.Net;
using Ixledor.Common.Lib.Infrastructure.Network;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.ProductReleaseManagement.BusinessObjects;
namespace Ixledor.Dramevio.ProductReleaseManagement.BusinessLogic
{
    public class ProductReleaseDownloadManager
    {
        /// <summary>
        /// Credentials that Get and GetFile put in a basic authorization header on every request.
        /// </summary>
        private const string BasicAuthenticationUserName = "sample-account";
        private const string BasicAuthenticationPassword = "<password>";
        /// <summary>
        /// Total attempts per file in DownloadAndVerifyFile, counting the first: with 3, a file
        /// whose hash fails three times in a row throws.
        /// </summary>
        private const int MaximumRetries = 3;
        private readonly IIxledorHttpClientWrapper _httpClient;
        private readonly int _majorVersionNumber;
        /// <summary>
        /// Unpacks downloaded content before hashing and before reading dependency lists; created
        /// in the constructor with a fixed key rather than injected.
        /// </summary>
        private readonly IBinaryDataHelper _binaryDataHelper;
        public ProductReleaseDownloadManager(IIxledorHttpClientWrapper httpClient, string baseUrl, int majorVersionNumber)
        {
            _httpClient = httpClient;
            BaseUrl = baseUrl;
            _majorVersionNumber = majorVersionNumber;
            _binaryDataHelper = new BinaryDataHelper("<binary-data-key>");
        }
        /// <summary>
        /// CreateEndpoint and GetReleaseUrl join this to relative paths with a single '/', so it is
        /// expected without a trailing slash.
        /// </summary>
        public string BaseUrl { get; }
        /// <summary>
        /// Raised with "Downloading x" before and "downloaded x" after each file; FileDownload
        /// tolerates no subscribers.
        /// </summary>
        public event ProductReleaseFileDownloadDelegate OnFileDownload;
        public IEnumerable<IReleaseVersion> GetAvailableReleaseVersions()
        {
            // Reads {major}/index.json and deserialises it as concrete ReleaseVersion items, which
            // are returned through the IReleaseVersion interface.
            return Get<IEnumerable<ReleaseVersion>>($"{_majorVersionNumber}/{@"index.json"}");
        }
        public IEnumerable<IReleaseVersion> GetAvailableReleaseVersions(IxledorVersion currentVersion, int? batchNumber, bool allowBootstrap = false)
        {
            // Materialised once so the server list is fetched a single time and can be checked for
            // emptiness before filtering.
            var enumerable = GetAvailableReleaseVersions().ToList();
            if (enumerable.IsNullOrEmpty())
            {
                return enumerable;
            }
            // Keeps versions at or above currentVersion; allowBootstrap waives both the enabled
            // flag and the batch match, and non-Production branches pass only when the user-domain
            // check succeeds. Example: current 9.1, batch 2: an enabled Production 9.2 on batch 2
            // is kept, the same on batch 3 is dropped unless allowBootstrap. A null batchNumber
            // matches only entries whose Batch is also null.
            return enumerable.Where(rv =>
                rv.ToIxledorVersion().IsGreaterThanOrEqualTo(currentVersion) && (rv.IsEnabled || allowBootstrap)
                && (rv.Batch == batchNumber || allowBootstrap)
                && (rv.Branch == RepositoryBranch.Production || UserDomain.IsIxledorSystems()));
        }
        public IReleaseVersion GetReleaseVersion(IxledorVersion currentVersion, int? batchNumber, bool allowBootstrap = false)
        {
            var enumerable = GetAvailableReleaseVersions(currentVersion, batchNumber, allowBootstrap).ToList();
            if (!enumerable.IsNullOrEmpty())
            {
                // The filtered list holds versions at or above currentVersion, so this picks the
                // first entry equal to it, or null if only newer ones exist.
                return enumerable.FirstOrDefault(av => av.ToIxledorVersion().Equals(currentVersion));
            }
            return null;
        }
        public IEnumerable<IThirdPartyComponent> GetAvailableThirdPartyComponents()
        {
            // The third-party index sits outside the major-version folder.
            return Get<IEnumerable<ThirdPartyComponent>>($"{"thirdparty"}//{@"index.json"}");
        }
        public void DownloadAndVerifyFile(Release release, string filename, string hashToCompare, string targetFolderPath)
        {
            var url = string.Empty;
            try
            {
                var isVerified = false;
                var currentIterationCount = 0;
                byte[] content = null;
                url = $"{_majorVersionNumber}/{release.Version}{(release.Branch == RepositoryBranch.Production ? string.Empty : $"-{(int)release.Branch}")}/{filename}";
                // Every attempt downloads again. The hash is taken over the unpacked bytes, but
                // the packed bytes are what end up written to disk.
                while (!isVerified)
                {
                    currentIterationCount++;
                    FileDownload("Downloading " + filename);
                    content = GetFile(url);
                    isVerified = Verify(Decompress(content), hashToCompare);
                    // HTTP failures are not retried by this loop; only hash mismatches are, and
                    // the third mismatch ends it with an exception.
                    if (!isVerified && currentIterationCount >= MaximumRetries)
                    {
                        throw new Exception("unable to verify the hash for file " + url);
                    }
                }
                // Saved still packed under the given file name; callers that need the contents
                // read it back and call Decompress.
                File.WriteAllBytes(Path.Combine(targetFolderPath, filename), content);
                FileDownload("downloaded " + filename);
            }
            catch (HttpRequestException exception)
            {
                // Rethrows with the relative URL appended to the message and the original kept as
                // the inner exception.
                throw new HttpRequestException($"{exception.Message}: {url}", exception);
            }
        }
        /// <summary>
        /// Fetches thirdparty/{name}/{version}/{name}.zip with no hash check and saves it under
        /// {name}.zip in the target folder.
        /// </summary>
        public void DownloadThirdPartyComponentZipFile(string name, string version, string targetFolderPath)
        {
            var url = string.Empty;
            try
            {
                var filename = name + ".zip";
                url = "thirdparty/" + name + "/" + version + "/" + filename;
                FileDownload("Downloading " + filename);
                var content = GetFile(url);
                File.WriteAllBytes(Path.Combine(targetFolderPath, filename), content);

                FileDownload("downloaded " + filename);
            }
            catch (HttpRequestException exception)
            {
                throw new HttpRequestException($"{exception.Message}: {url}", exception);
            }
        }

        /// <summary>
        /// Looks the file up only among the release's installers and returns false when it is not
        /// listed. Otherwise it downloads and verifies the file, then writes the unpacked bytes to
        /// targetFile and reports whether that file exists.
        /// </summary>
        public bool DownloadSingleFile(IReleaseVersion releaseVersion, string fileNameToDownload, string targetFile)
        {
            var temporaryFileDownloadDirectory = CreateTemporaryDirectory();
            var release = GetRelease(releaseVersion);
            File.WriteAllBytes(Path.Combine(temporaryFileDownloadDirectory, "index.json"), Encoding.UTF8.GetBytes(JsonConvertHelper.Serialise(release)));
            var application = release.Installers.FirstOrDefault(o => o.FileName == fileNameToDownload);
            if (application == null)
            {
                return false;
            }
            DownloadAndVerifyFile(release, application.FileName, application.Hash, temporaryFileDownloadDirectory);
            var content = File.ReadAllBytes(Path.Combine(temporaryFileDownloadDirectory, application.FileName));
            var bytes = Decompress(content);
            File.WriteAllBytes(targetFile, bytes);
            return File.Exists(targetFile);
        }
        /// <summary>
        /// Passes no type filter, so ProcessRelease takes every licensed application, dacpac and
        /// installer plus all components, and deletes the temporary folder when done.
        /// </summary>
        public KeyValuePair<IProductRelease, ICollection<IProductReleaseFile>> DownloadFullRelease(IReleaseVersion releaseVersion)
        {
            var temporaryFileDownloadDirectory = CreateTemporaryDirectory();
            var release = GetRelease(releaseVersion);
            File.WriteAllBytes(Path.Combine(temporaryFileDownloadDirectory, "index.json"), Encoding.UTF8.GetBytes(JsonConvertHelper.Serialise(release)));
            return ProcessRelease(releaseVersion, release, temporaryFileDownloadDirectory);
        }
        /// <summary>
        /// Picks the release matching exactly currentDatabaseVersion under the batch and bootstrap
        /// rules, then downloads only the files of applications of the given deployment type.
        /// </summary>
        public KeyValuePair<IProductRelease, ICollection<IProductReleaseFile>> DownloadApplicationRelease(IxledorVersion currentDatabaseVersion, int? batchNumber, DeploymentFileType applicationDeploymentFileType, bool allowBootstrap = false)
        {
            Log.Info("Downloading application release");
            var releaseVersion = GetReleaseVersion(currentDatabaseVersion, batchNumber, allowBootstrap);
            if (releaseVersion == null)
            {
                // The message names the batch only when one was given.
                throw new ArgumentException($"no release available for version {currentDatabaseVersion}{(batchNumber.HasValue ? $" on batch {batchNumber.Value}" : string.Empty)}.");
            }
            var temporaryFileDownloadDirectory = CreateTemporaryDirectory();
            var release = GetRelease(releaseVersion);
            File.WriteAllBytes(Path.Combine(temporaryFileDownloadDirectory, "index.json"), Encoding.UTF8.GetBytes(JsonConvertHelper.Serialise(release)));
            // With includeLaunchConfigurationFiles true, ProcessRelease skips no application by
            // type, so every licensed application's dependency list is fetched. Only the
            // dependencies of the requested type are downloaded; other applications are recorded
            // with empty lists.
            return ProcessRelease(releaseVersion, release, temporaryFileDownloadDirectory, applicationDeploymentFileType, true);
        }
        /// <summary>
        /// Downloads and verifies each listed dependency into a new temporary folder and returns
        /// them all typed as ApplicationUncharted, with their packed bytes loaded into memory.
        /// </summary>
        public IEnumerable<IProductReleaseFile> GetProductReleaseFilesForApplicationExecutableLaunchConfigurationFile(Release release, IEnumerable<ApplicationItemFileDependency> dependencyFiles)
        {
            ICollection<IProductReleaseFile> files = new List<IProductReleaseFile>();
            var temporaryFileDownloadDirectory = CreateTemporaryDirectory();
            foreach (var applicationItemFileDependency in dependencyFiles)
            {
                DownloadAndVerifyFile(release, applicationItemFileDependency.FileName, applicationItemFileDependency.Hash, temporaryFileDownloadDirectory);
                files.Add(CreateProductReleaseFile(temporaryFileDownloadDirectory, applicationItemFileDependency.FileName, DeploymentFileType.ApplicationUncharted));
            }

            return files;
        }
        /// <summary>
        /// Checks the BaseUrl host through SocketHelper rather than sending a request through the
        /// HTTP client.
        /// </summary>
        public bool IsDownloadServerAvailable()
        {
            return SocketHelper.IsAvailable(new Uri(BaseUrl), 3);
        }
        /// <summary>
        /// Used both for hash checks and for reading the packed dependency lists; callers outside
        /// the class can also unpack downloaded file bytes with it.
        /// </summary>
        public byte[] Decompress(byte[] source)
        {
            return _binaryDataHelper.UnPack(source);
        }
        public string GetReleaseUrl(IReleaseVersion releaseVersion)
        {
            // Absolute form of the release folder, e.g. {BaseUrl}/9/9.2.0.1.
            return $"{BaseUrl}/{GetRelativeReleaseUrl(releaseVersion)}";
        }
        private string GetRelativeReleaseUrl(IReleaseVersion releaseVersion)
        {
            return $"{_majorVersionNumber}/{releaseVersion.Version}{(releaseVersion.Branch == RepositoryBranch.Production ? string.Empty : $"-{(int)releaseVersion.Branch}")}";
        }
        private Release GetRelease(IReleaseVersion releaseVersion)
        {
            // The per-release index.json that lists the applications, dacpacs, installers and
            // creation date.
            return Get<Release>($"{GetRelativeReleaseUrl(releaseVersion)}/{@"index.json"}");
        }
        private static bool Verify(byte[] source, string hashToCompare)
        {
            var hashed = FileHashHelper.CreateHashAsHexadecimalString(source);
            // Exact string equality, so the letter case of the hex string must match the hash
            // supplied by the release index.
            return hashed.Equals(hashToCompare);
        }
        /// <summary>
        /// Blocks on the asynchronous send; a non-success status throws HttpRequestException
        /// through EnsureSuccessStatusCode, which the download methods then rewrap with the URL.
        /// </summary>
        private T Get<T>(string endpoint)
        {
            using (var message = new HttpRequestMessage(HttpMethod.Get, CreateEndpoint(endpoint)))
            {
                message.AddBasicAuthorisationHeader(BasicAuthenticationUserName, BasicAuthenticationPassword, Encoding.UTF8);
                using (var response = _httpClient.SendAsync(message).Result)
                {
                    response.EnsureSuccessStatusCode();
                    return JsonConvertHelper.Deserialise<T>(response.Content.ReadAsStringAsync().Result);
                }
            }
        }
        /// <summary>
        /// Same request and status handling as Get, but returns the raw body bytes instead of
        /// parsed JSON.
        /// </summary>
        private byte[] GetFile(string endpoint)
        {
            using (var message = new HttpRequestMessage(HttpMethod.Get, CreateEndpoint(endpoint)))
            {
                message.AddBasicAuthorisationHeader(BasicAuthenticationUserName, BasicAuthenticationPassword, Encoding.UTF8);
                using (var response = _httpClient.SendAsync(message).Result)
                {
                    response.EnsureSuccessStatusCode();
                    // Overrides whatever content type the server sent before the body is read as a
                    // stream.
                    response.Content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                    return response.Content.ReadAsStreamAsync().Result.ToBytes();
                }
            }
        }
        private string CreateEndpoint(string endpoint)
        {
            return $"{BaseUrl}/{endpoint}";
        }
        /// <summary>
        /// A fixed parent folder under the system temp path holds one GUID-named folder per call,
        /// so downloads running at the same time never share files.
        /// </summary>
        private static string CreateTemporaryDirectory()
        {
            var baseDirectory = Path.Combine(Path.GetTempPath(), "Dramevio9");
            if (!Directory.Exists(baseDirectory))
            {
                Directory.CreateDirectory(baseDirectory);
            }
            var temporaryFileDownloadDirectory = Path.Combine(baseDirectory, Guid.NewGuid().ToString());
            Directory.CreateDirectory(temporaryFileDownloadDirectory);
            return temporaryFileDownloadDirectory;
        }
        private KeyValuePair<IProductRelease, ICollection<IProductReleaseFile>> ProcessRelease(IReleaseVersion releaseVersion, Release release, string temporaryFileDownloadDirectory, DeploymentFileType? applicationDeploymentFileType = null, bool includeLaunchConfigurationFiles = false)
        {
            var globalSetting = IoC.Resolve<IGlobalSettingManager>();
            IDictionary<ApplicationItem, IList<ApplicationItemFileDependency>> applicationFiles = new Dictionary<ApplicationItem, IList<ApplicationItemFileDependency>>();
	        // A release without an Applications list is treated as having none.
	        var applications = release.Applications ?? new List<ApplicationItem>();
            foreach (var application in applications)
            {
                // In type-filtered mode without launch-configuration files, applications of other
                // types are skipped entirely.
                if (applicationDeploymentFileType.HasValue && application.DeploymentFileType != applicationDeploymentFileType.Value && !includeLaunchConfigurationFiles)
                {
                    continue;
                }
                // Applications without a dependencies file or without a licence for this company
                // are left out of applicationFiles, which makes the populate step skip them too.
                if (string.IsNullOrEmpty(application.DependenciesFileName) ||
                    !LicenseHelper.ProductIsLicensedForCompany(globalSetting.DramevioLicenseData.LicenseLines, globalSetting.CompanyGuid, application.Guid))
                {
                    continue;
                }
                // The dependency list is fetched and verified for every application kept so far,
                // including ones whose type does not match the filter.
                var files = GetApplicationItemFileDependencyList(release, application, temporaryFileDownloadDirectory);
                if (applicationDeploymentFileType == null || application.DeploymentFileType == applicationDeploymentFileType)
                {
                    foreach (var applicationItemFileDependency in files)
                    {
                        DownloadAndVerifyFile(release, applicationItemFileDependency.FileName, applicationItemFileDependency.Hash, temporaryFileDownloadDirectory);
                    }
                    applicationFiles.Add(application, files);
                }
                else
                {
                    // An empty list still lets the populate step emit this application's
                    // dependencies file, without any of its dependency files.
                    applicationFiles.Add(application, new List<ApplicationItemFileDependency>());
                }
            }

            // Components come from the version entry, not the release index, and are downloaded
            // without a hash check.
            var components = releaseVersion.Components ?? new List<IReleaseVersionComponent>();
            foreach (var releaseVersionComponent in components)
            {
                DownloadThirdPartyComponentZipFile(releaseVersionComponent.Name, releaseVersionComponent.Version, temporaryFileDownloadDirectory);
            }
            ICollection<DacpacItem> dacpacs;
            ICollection<InstallerItem> installers;
            // Application-only downloads skip dacpacs and installers altogether.
            if (applicationDeploymentFileType.HasValue)
            {
                dacpacs = new List<DacpacItem>();
                installers = new List<InstallerItem>();
            }
            else
            {
                // Only dacpacs and installers licensed for the company are downloaded and kept in
                // the lists passed on.
                dacpacs = release.Dacpacs ?? new List<DacpacItem>();
                var licensedDacpacItems = new List<DacpacItem>();
                foreach (var dacpacItem in dacpacs)
                {
                    if (LicenseHelper.ProductIsLicensedForCompany(globalSetting.DramevioLicenseData.LicenseLines, globalSetting.CompanyGuid, dacpacItem.Guid))
                    {
                        licensedDacpacItems.Add(dacpacItem);
                        DownloadAndVerifyFile(release, dacpacItem.FileName, dacpacItem.Hash, temporaryFileDownloadDirectory);
                    }
                }
                dacpacs = licensedDacpacItems;
                installers = release.Installers ?? new List<InstallerItem>();
                var licensedInstallerItems = new List<InstallerItem>();
                foreach (var installer in installers)
                {
                    if (LicenseHelper.ProductIsLicensedForCompany(globalSetting.DramevioLicenseData.LicenseLines, globalSetting.CompanyGuid, installer.Guid))
                    {
                        licensedInstallerItems.Add(installer);
                        DownloadAndVerifyFile(release, installer.FileName, installer.Hash, temporaryFileDownloadDirectory);
                    }
                }
                installers = licensedInstallerItems;
            }

            // Reads every file back from the temporary folder, so it must run before the folder is
            // deleted.
            var result = PopulateDownloadedProductReleaseAndProductReleaseFileList(releaseVersion, release, applications, applicationFiles, dacpacs, installers, components, temporaryFileDownloadDirectory);
            if (Directory.Exists(temporaryFileDownloadDirectory))
            {
                Directory.Delete(temporaryFileDownloadDirectory, true);
            }
            return result;
        }
        private IList<ApplicationItemFileDependency> GetApplicationItemFileDependencyList(Release release, ApplicationItem application, string temporaryFileDownloadDirectory)
        {
            // The application's Hash verifies its dependencies file, not the application binary
            // itself.
            DownloadAndVerifyFile(release, application.DependenciesFileName, application.Hash, temporaryFileDownloadDirectory);
            var content = File.ReadAllBytes(Path.Combine(temporaryFileDownloadDirectory, application.DependenciesFileName));
            var jsonBytes = Decompress(content);
            return JsonConvertHelper.Deserialise<IList<ApplicationItemFileDependency>>(Encoding.UTF8.GetString(jsonBytes));
        }
        /// <summary>
        /// Pairs release metadata from the version with one file entry per downloaded file, each
        /// holding the packed bytes read from the temporary folder.
        /// </summary>
        private KeyValuePair<IProductRelease, ICollection<IProductReleaseFile>> PopulateDownloadedProductReleaseAndProductReleaseFileList(IReleaseVersion releaseVersion,
            Release release, IEnumerable<ApplicationItem> applications, IDictionary<ApplicationItem,
                IList<ApplicationItemFileDependency>> applicationFiles, IEnumerable<DacpacItem> dacpacs,
            IEnumerable<InstallerItem> installers, IEnumerable<IReleaseVersionComponent> components,
            string temporaryFileDownloadDirectory)
        {
            var version = releaseVersion.ToIxledorVersion();
            IProductRelease productRelease = new ProductRelease
            {
                ReleaseDate = release.CreatedDateTime,
                MajorVersion = version.Major,
                MinorVersion = version.Minor,
                ReleaseNumber = version.Fix,
                BuildNumber = version.Build
            };
            ICollection<IProductReleaseFile> productReleaseFiles = new List<IProductReleaseFile>();
            // The serialised release index is always the first entry, typed UpdateJson.
            productReleaseFiles.Add(CreateProductReleaseFile(temporaryFileDownloadDirectory, "index.json", DeploymentFileType.UpdateJson));

            // Makes a dependency shared by several applications appear once, typed by the first
            // application that lists it.
            IList<string> fileNamesAdded = new List<string>();
            foreach (var releaseApplication in applications)
            {
                if (!applicationFiles.ContainsKey(releaseApplication))
                {
                    continue;
                }
                var productReleaseFileType = DeploymentFileType.Unknown;
                // Gives the dependencies file a configuration type based on its application's
                // type; any type not listed stays Unknown.
                switch (releaseApplication.DeploymentFileType)
                {
                    case DeploymentFileType.ApplicationServer:
                        productReleaseFileType = DeploymentFileType.ApplicationServerConfiguration;
                        break;
                    case DeploymentFileType.ApplicationClient:
                        productReleaseFileType = DeploymentFileType.ApplicationClientConfiguration;
                        break;
                    case DeploymentFileType.ApplicationExecutable:
                        productReleaseFileType = DeploymentFileType.ApplicationExecutableConfiguration;
                        break;
                    case DeploymentFileType.ApplicationMetadata:
                        productReleaseFileType = DeploymentFileType.ApplicationMetadataConfiguration;
                        break;
                    case DeploymentFileType.ApplicationService:
                        productReleaseFileType = DeploymentFileType.ApplicationServiceConfiguration;
                        break;
                    case DeploymentFileType.ApplicationLauncher:
                        productReleaseFileType = DeploymentFileType.ApplicationLauncherConfiguration;
                        break;
                    case DeploymentFileType.ApplicationExecutableLaunchConfiguration:
                        productReleaseFileType = DeploymentFileType.ApplicationExecutableLaunchConfigurationConfiguration;
                        break;
                }
                productReleaseFiles.Add(CreateProductReleaseFile(temporaryFileDownloadDirectory, releaseApplication.DependenciesFileName, productReleaseFileType));
                foreach (var applicationItemFileDependency in applicationFiles[releaseApplication])
                {
                    if (fileNamesAdded.Contains(applicationItemFileDependency.FileName))
                    {
                        continue;
                    }
                    var deploymentFileType = DeploymentFileType.Unknown;
                    switch (releaseApplication.DeploymentFileType)
                    {
                        case DeploymentFileType.ApplicationServer:
                        case DeploymentFileType.ApplicationClient:
                        case DeploymentFileType.ApplicationExecutable:
                        case DeploymentFileType.ApplicationMetadata:
                        case DeploymentFileType.ApplicationService:
                        case DeploymentFileType.ApplicationExecutableLaunchConfiguration:
                            // Only the dependency whose name matches the application's own file
                            // name gets the application's type; the rest become
                            // ApplicationUncharted. Example: a server application Server.exe with
                            // dependencies Server.exe and Helper.dll gives ApplicationServer and
                            // ApplicationUncharted. Launcher dependencies fall through and stay
                            // Unknown.
                            deploymentFileType = applicationItemFileDependency.FileName.EqualsNeutral(releaseApplication.FileName) ? releaseApplication.DeploymentFileType : DeploymentFileType.ApplicationUncharted;
                            break;
                    }
                    productReleaseFiles.Add(CreateProductReleaseFile(temporaryFileDownloadDirectory, applicationItemFileDependency.FileName, deploymentFileType));
                    fileNamesAdded.Add(applicationItemFileDependency.FileName);
                }
            }

            foreach (var dacpacItem in dacpacs)
            {
                productReleaseFiles.Add(CreateProductReleaseFile(temporaryFileDownloadDirectory, dacpacItem.FileName, dacpacItem.DeploymentFileType));
            }

            foreach (var installerItem in installers)
            {
                productReleaseFiles.Add(CreateProductReleaseFile(temporaryFileDownloadDirectory, installerItem.FileName, installerItem.DeploymentFileType));
            }

            foreach (var releaseVersionComponent in components)
            {
                // Server and Client components get their own types and anything else is
                // ThirdPartyComponentUnknown; the {Name}.zip name matches what
                // DownloadThirdPartyComponentZipFile saved.
                var type = DeploymentFileType.ThirdPartyComponentUnknown;
                switch (releaseVersionComponent.Type)
                {
                    case ThirdPartyComponentType.Server:
                        type = DeploymentFileType.ThirdPartyComponentServer;
                        break;
                    case ThirdPartyComponentType.Client:
                        type = DeploymentFileType.ThirdPartyComponentClient;
                        break;
                }
                productReleaseFiles.Add(CreateProductReleaseFile(temporaryFileDownloadDirectory, $"{releaseVersionComponent.Name}.zip", type));
            }
            return new KeyValuePair<IProductRelease, ICollection<IProductReleaseFile>>(productRelease, productReleaseFiles);
        }

        private static IProductReleaseFile CreateProductReleaseFile(string temporaryFileDownloadDirectory, string fileName, DeploymentFileType deploymentFileType)
        {
            // Loads the whole file into memory, so it throws if that file was not downloaded into
            // the folder.
            return new ProductReleaseFile { FileName = fileName, FileData = GetFileContent(temporaryFileDownloadDirectory, fileName), FileType = deploymentFileType };
        }
        private static byte[] GetFileContent(string directory, string filename)
        {
            return File.ReadAllBytes(Path.Combine(directory, filename));
        }
        private void FileDownload(string message)
        {
            // The null-conditional call lets downloads run when nothing is subscribed.
            OnFileDownload?.Invoke(message);
        }
    }
}
