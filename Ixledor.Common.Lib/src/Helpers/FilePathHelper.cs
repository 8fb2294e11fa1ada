/*
 * Small path helpers: reading an extension without its dot, spotting UNC paths by their leading
 * double backslash, and summing the file sizes under a folder.
 */
using System;
using System.IO;
using System.Linq;

namespace Ixledor.Common.Lib.Helpers
{
    public static class FilePathHelper
    {
        public static string ExtractExtension(string filePath)
        {
            // "a.tar.gz" gives "gz"; a null path or one without an extension gives an empty
            // string.
            return Path.GetExtension(filePath)?.Replace(".", "") ?? "";
        }

        public static bool IsUncPath(string path)
        {
            return !string.IsNullOrEmpty(path) && path.IndexOf(@"\\", StringComparison.Ordinal) == 0;
        }

        public static long DirectorySize(DirectoryInfo d, bool includeSubDirectories, System.Action<string> callBackMethod = null)
        {
            long size = 0;
            if (callBackMethod != null)
            {
                // The callback receives each folder's full path before its files are counted,
                // parents before children. Exceptions from listing a folder propagate.
                callBackMethod(d.FullName);
            }
            // Add file sizes.
            FileInfo[] fis = d.GetFiles();
            size += fis.Sum(fileInfo => fileInfo.Length);
            if (includeSubDirectories)
            {
                // Add subdirectory sizes.
                DirectoryInfo[] dis = d.GetDirectories();
                // Subfolders recurse with includeSubDirectories set to true, and their byte totals
                // are added to this folder's file lengths.
                size += dis.Sum(directoryInfo => DirectorySize(directoryInfo, true, callBackMethod));
            }
            return size;
        }
    }
}
