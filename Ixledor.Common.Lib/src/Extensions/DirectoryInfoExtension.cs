using System.Collections.Generic;
using System.IO;

namespace Ixledor.Common.Lib.Extensions
{
    /// <summary>
    /// Extensions for directories.
    /// </summary>
    public static class DirectoryInfoExtension
    {
        /// <summary>
        /// Every file and folder below the directory, at any depth.
        /// </summary>
        public static IEnumerable<FileSystemInfo> AllFilesAndFolders(this DirectoryInfo target)
        {
            return target.EnumerateFileSystemInfos("*", SearchOption.AllDirectories);
        }
    }
}
