using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Ixledor.Common.Lib.Extensions;

namespace Ixledor.Common.Deployment.Helpers
{
    public static class ZipCompressionHelper
    {
        /// <summary>
        /// Creates zip archive from a source directory.
        /// </summary>
        /// <param name="rootDir">Root source directory path.</param>
        /// <param name="relativeFiles">List of files to be included in generated zip archive. File info FullName cannot be used since it will not produce nested zip structure.</param>
        /// <param name="targetZipFilePath">Zip archive's path.</param>
        /// <param name="includeSourceDirNameInArchive">Whether to include the source directory name into the generated archive's top level directory name.</param>
        public static void CreateZipArchive(string rootDir, IList<FileInfo> relativeFiles, string targetZipFilePath, bool includeSourceDirNameInArchive = false)
        {
            CreateArchive(rootDir, targetZipFilePath, includeSourceDirNameInArchive, relativeFiles);
        }

        /// <summary>
        /// Creates zip archive from a source directory including all files.
        /// </summary>
        /// <param name="sourceDir">Source directory path.</param>
        /// <param name="targetZipFilePath">Zip archive's path.</param>
        /// <param name="includeSourceDirNameInArchive">Whether to include the source directory name into the generated archive's top level directory name.</param>
        public static void CreateZipArchive(string sourceDir, string targetZipFilePath, bool includeSourceDirNameInArchive = false)
        {
            CreateArchive(sourceDir, targetZipFilePath, includeSourceDirNameInArchive, null);
        }

        /// <summary>
        /// Extracts existing zip archive.
        /// </summary>
        public static void Extract(string archivePath, string extractionPath, bool overwriteExistingFiles = false)
        {
            // The first entry is taken as the archive root, and its entries are skipped below.
            using (ZipArchive archive = ZipFile.OpenRead(archivePath))
            {
                var root = archive.Entries.FirstOrDefault()?.FullName;

                // An empty archive extracts nothing.
                if (root == null)
                    return;

                // An empty or null extraction path falls back to the current directory.
                string basePath = Path.GetFullPath(string.IsNullOrEmpty(extractionPath) ? Directory.GetCurrentDirectory() : extractionPath);
                // The trailing separator stops a sibling such as "C:\out2" passing the prefix
                // check for "C:\out".
                if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
                    basePath += Path.DirectorySeparatorChar;

                // Skips entries whose directory equals the first entry's full name, and directory
                // entries, whose Name is empty.
                foreach (var file in archive.Entries
                    .Where(curr => Path.GetDirectoryName(curr.FullName) != root)
                    .Where(curr=> !string.IsNullOrEmpty(curr.Name)))
                {
                    //customize extraction path
                    string extractionFilePath = Path.GetFullPath(Path.Combine(basePath, file.FullName));
                    // Entries containing ".." or rooted paths that resolve outside basePath abort
                    // the whole extraction with an IOException.
                    if (!extractionFilePath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                        throw new IOException($"Archive entry '{file.FullName}' is outside the extraction directory.");

                    //create directory if any
                    if (!Directory.Exists(extractionFilePath))
                    {
                        string dirPath = Path.GetDirectoryName(extractionFilePath);
                        // A file path with no directory part ends the whole extraction, not just
                        // this entry.
                        if (string.IsNullOrEmpty(dirPath))
                            return;
                        
                        Directory.CreateDirectory(dirPath);
                    }

                    // With overwriteExistingFiles false, an existing target file makes
                    // ExtractToFile throw.
                    file.ExtractToFile(extractionFilePath, overwriteExistingFiles);
                }
            }
        }

        /// <summary>
        /// When files is null, every file under sourceDir is archived.
        /// </summary>
        private static void CreateArchive(string sourceDir, string targetZipFilePath, bool includeSourceDirNameInArchive, IList<FileInfo> files = null)
        {
            DirectoryInfo source = new DirectoryInfo(sourceDir);

            if (files == null)
            {
                files = source
                    .AllFilesAndFolders()
                    .Where(o => o is FileInfo)
                    .Cast<FileInfo>()
                    .ToList();
            }

            //append the source directory name to the archive top level directory name
            var prependText = includeSourceDirNameInArchive ? $@"{source.Name}\" : string.Empty;

            // FileMode.Create truncates any existing archive at the target path.
            using (FileStream fs = new FileStream(targetZipFilePath, FileMode.Create))
            {
                using (ZipArchive archive = new ZipArchive(fs, ZipArchiveMode.Create))
                {
                    foreach (var file in files)
                    {
                        // Entry names are the path relative to sourceDir; each file must lie under
                        // sourceDir or the substring is wrong or throws.
                        string entryName = $"{prependText}{file.FullName.Substring(source.FullName.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar).Length + 1)}";
                        archive.CreateEntryFromFile(file.FullName, entryName);
                    }
                }
            }
        }
    }
}
