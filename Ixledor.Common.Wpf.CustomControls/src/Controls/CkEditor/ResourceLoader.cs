/*
 * Prepares the CKEditor files on disk next to the entry assembly, under ckeditor\<version>. Load
 * unpacks the embedded zip only when that folder is missing or older than the configured zip date.
 * It then rewrites the web page, config and CSS files from embedded resources on every call,
 * filling the font and style placeholders. UnpackCkEditorZip stamps the folder with the zip date,
 * which is what lets later Load calls skip unpacking.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using System.Threading;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Infrastructure.Web;
using Ixledor.Common.Wpf.CustomControls.Properties;

namespace Ixledor.Common.Wpf.CustomControls.Controls.CkEditor
{
    using Resources = Ixledor.Common.Wpf.CustomControls.Properties.Resources;

    public static class ResourceLoader
    {
        #region [ Fields ]

        const string RootCkEditorFolder = "ckeditor";

        /// <summary>
        /// Cache for DramevioApplicationFolderPath, filled on first read.
        /// </summary>
        static string _dramevioApplicationFolderPath;

        #endregion

        #region [ Properties ]

        public static string AppDataFolder => Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        public static string CkEditorRootPath => Path.Combine(DramevioApplicationFolderPath, RootCkEditorFolder);

        /// <summary>
        /// For example, &lt;entry dir&gt;\ckeditor\&lt;CkEditorVersion&gt;; the config, CSS and web
        /// page files all sit directly in this folder.
        /// </summary>
        public static string CkEditorVersionPath => Path.Combine($@"{CkEditorRootPath}", Resources.CkEditorVersion);

        public static string CkEditorConfigFile => Path.Combine(CkEditorVersionPath, Resources.CkEditorConfigFile);

        public static string CkEditorCssStyleFile => Path.Combine(CkEditorVersionPath, Resources.CkEditorCssStyleFile);

        public static string CkEditorWebPage => Path.Combine(CkEditorVersionPath, Resources.CkEditorWebPage);

        /// <summary>
        /// DateTime.Parse uses the current culture and throws FormatException if the resource text
        /// cannot be parsed.
        /// </summary>
        public static DateTime CkEditorZipDateTime => DateTime.Parse(Resources.CkEditorZipDateTime);

        public static string DramevioApplicationFolderPath => _dramevioApplicationFolderPath ?? (_dramevioApplicationFolderPath = Path.GetDirectoryName(Ixledor.Common.Lib.Infrastructure.Assembly.AssemblyInfo.GetEntryAssemblyLocation()));

        #endregion

        #region [ Methods ]

        internal static void Load()
        {
            var typeName = typeof(ResourceLoader).Namespace;
            var resourcesVersion = $"{typeName}._{Resources.CkEditorVersion}";

            // The || short-circuits, so the creation time is read only when the folder exists.
            // After an unpack, the folder's creation time equals CkEditorZipDateTime, so this test
            // is false on later runs.
            if (!Directory.Exists(CkEditorVersionPath) ||
                Directory.GetCreationTime(CkEditorVersionPath) < CkEditorZipDateTime)
            {
                UnpackCkEditorZip(resourcesVersion);
            }

            // These writes overwrite the files on every call, so the placeholders always reflect
            // the current WebCssStyle values; if the folder does not exist, the writes throw
            // DirectoryNotFoundException.
            CreateFileFromResource($"{resourcesVersion}.{Resources.CkEditorWebPage}", CkEditorWebPage);
            CreateFileFromResourceWithCallback($"{resourcesVersion}.{Resources.CkEditorConfigFile}", CkEditorConfigFile,
                resourceContent =>
                {
                    var sb = new StringBuilder(resourceContent);
                    // StringBuilder.Replace replaces every occurrence of each literal placeholder.
                    sb.Replace(@"@font_names@", WebCssStyle.FontNamesForCkEditor);
                    sb.Replace(@"@fontSize_sizes@", WebCssStyle.FontSizesForCkEditor);
                    sb.Replace(@"@font_defaultLabel@", WebCssStyle.DefaultFontName);
                    sb.Replace(@"@fontSize_defaultLabel@", $"{WebCssStyle.DefaultFontSize}");
                    return sb.ToString();
                });
            CreateFileFromResourceWithCallback($"{resourcesVersion}.{Resources.CkEditorCssStyleFile}", CkEditorCssStyleFile,
                resourceContent =>
                {
                    var sb = new StringBuilder(resourceContent);
                    // The placeholders are CSS comments, so the template is still valid CSS
                    // wherever a placeholder is not replaced.
                    sb.Replace(@"/*@ScrollStyle@*/", @"::-webkit-scrollbar {  width: 7px;} ::-webkit-scrollbar-track {  background-color: #F1F3F5;} ::-webkit-scrollbar-thumb {  background-color: #D9DFE6;  border-radius: 4px;}");
                    sb.Replace(@"/*@cke_editable@*/", WebCssStyle.GetCurrentBodyStyle());
                    return sb.ToString();
                });
        }

        /// <summary>
        /// A missing resource gives a null stream, and then nothing is written and no error is
        /// raised.
        /// </summary>
        static void CreateFileFromResource(string resourceName, string filePath)
        {
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            {
                if (stream != null)
                {
                    File.WriteAllBytes(filePath, stream.ToBytes());
                }
            }
        }

        /// <summary>
        /// Unlike CreateFileFromResource, a missing resource throws here (from
        /// ReadResourceAsString), and the exception propagates out of Load.
        /// </summary>
        static void CreateFileFromResourceWithCallback(string resourceName, string filePath, Func<string, string> onLoaded)
        {
            var resource = ReadResourceAsString(resourceName);
            resource = onLoaded(resource);

            File.WriteAllText(filePath, resource);
        }

        /// <summary>
        /// Reads the whole resource as text; when the resource is not found it throws
        /// NullReferenceException with the resource name in the message.
        /// </summary>
        static string ReadResourceAsString(string resourceName)
        {
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            {
                if (stream != null)
                {
                    using (var reader = new StreamReader(stream))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }

            throw new NullReferenceException("CkEditor Resource cannot be found: " + resourceName);
        }

        /// <summary>
        /// Every failure inside is logged and swallowed, so Load continues to the file writes
        /// whatever happens here.
        /// </summary>
        static void UnpackCkEditorZip(string resourcesVersion)
        {
            try
            {
                var zipFile = $"{resourcesVersion}.{Resources.CkEditorZipFile}";
                // GetTempFileName creates an empty file; if the zip resource is missing it stays
                // empty, ZipFile.Open then throws, and the catch below logs that.
                var tempFile = Path.GetTempFileName();

                using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(zipFile))
                {
                    using (var fileStream = File.Create(tempFile))
                    {
                        stream?.CopyTo(fileStream);
                    }
                }

                try
                {
                    // Removes the whole ckeditor root, including other version folders; any
                    // exception from the delete is only logged, and extraction still goes ahead.
                    FileIoHelper.DeleteFolder(CkEditorRootPath);
                }
                catch (Exception ex)
                {
                    Log.Exception(ex);
                }
                
                using (var archive = ZipFile.Open(tempFile, ZipArchiveMode.Read))
                {
                    // ExtractToDirectory throws when a target file already exists, which is why
                    // the old tree is deleted first.
                    archive.ExtractToDirectory(CkEditorVersionPath);
                }

                Thread.Sleep(500);
                // Stamping the folder with the zip date makes the check in Load find the folder up
                // to date next time.
                Directory.SetCreationTime(CkEditorVersionPath, CkEditorZipDateTime);

                // Reached only when extraction succeeds; on an earlier exception the temporary
                // file is left in place.
                File.Delete(tempFile);
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        #endregion Methods
    }
}
