/*
 * Static helpers for file-system chores: building unique or random names, reading files into byte
 * arrays, checking whether a file can be opened, deleting, moving and copying files and folders,
 * and formatting sizes. Several methods build on each other. IsFileOpen feeds CanFileBeRead,
 * Rename, ClearFolder and RobustDeleteFile. DeleteFile is the single-file step under DeleteFiles
 * and RobustDeleteFile, and DeleteFolder recurses through subfolders before calling DeleteFiles.
 * The class holds no state, so methods can be called in any order, but they act directly on disk
 * and many report failure through return values, statuses or logging, while some exceptions still
 * pass through to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure.Logging;

namespace Ixledor.Common.Lib.Helpers
{
    public static class FileIoHelper
    {
        public static string GetRandomFileName(string fileName)
        {
            // Path.GetRandomFileName gives an eight-character name, a dot and a three-character
            // extension. Dropping the dot leaves eleven random characters, so "report.pdf" becomes
            // "report_" plus those characters plus ".pdf".
            string randomText = Path.GetRandomFileName().Replace(".", "");
            string extension = Path.GetExtension(fileName);
            return
                $"{Path.GetFileNameWithoutExtension(fileName)}_{randomText}{extension}";
        }

        public static string GetRandomFolderName(int length = 4)
        {
            // The random name has eight characters before its dot, so up to eight can be taken
            // without the dot appearing; a negative length fails inside Substring.
            if (length > 8) throw new ArgumentOutOfRangeException(nameof(length));
            return Path.GetRandomFileName().Substring(0, length);
        }

        public static string GetRandomTmpFilePath(string fileName)
        {
            // No file is created; only a path under the user's temp folder is returned.
            return Path.Combine(Path.GetTempPath(), GetRandomFileName(fileName));
        }

        public static string GetNextFileName(string path, string fileName)
        {
            // The target folder is created if needed, and null is returned only when it still does
            // not exist afterwards.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
                if (!Directory.Exists(path))
                {
                    return null;
                }
            }
            // Holds the full candidate path including its extension; a name that is still free is
            // returned unchanged.
            string destFilePathWithoutExtension = Path.Combine(path, fileName);
            if (!File.Exists(destFilePathWithoutExtension))
            {
                return destFilePathWithoutExtension;
            }
            int i = 2;
            string extension = Path.GetExtension(destFilePathWithoutExtension);
            string formatName = Path.ChangeExtension(destFilePathWithoutExtension, null) + "({0:D3})" + extension;
            destFilePathWithoutExtension = string.Format(formatName, i);
            while (File.Exists(destFilePathWithoutExtension))
                destFilePathWithoutExtension = string.Format(formatName, i++);
            return destFilePathWithoutExtension;
        }

        public static string GetNextFileName(string filePath)
        {
            string folderPath = Path.GetDirectoryName(filePath);
            string fileName = Path.GetFileName(filePath);
            // A path ending in a separator has no file-name part, so an empty string is returned
            // instead of a folder-only result.
            if (string.IsNullOrEmpty(fileName))
            {
                return "";
            }

            return GetNextFileName(folderPath, fileName);
        }

        public static byte[] GetBytesFromFile(string filePath)
        {
            // FileShare.ReadWrite lets the read succeed while another process still has the file
            // open for reading or writing.
            using (
                var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)
                )
            {
                return fileStream.ToBytes();
            }
        }

        public static byte[] GetBytesFromFile(Action<string> saveAs)
        {
            // GetTempFileName creates an empty file with a unique name, which saveAs is expected
            // to fill with the content that is then read back.
            string path = Path.GetTempFileName();
            try
            {
                saveAs(path);

                return GetBytesFromFile(path);
            }
            finally
            {
                // The finally block removes the temporary file whether saveAs or the read
                // succeeded or threw.
                if (File.Exists(path))
                    File.Delete(path);
            }
        }

        public static string ExtractLastFolderNameFromPath(string path)
        {
            if (string.IsNullOrEmpty(path))
                return null;
            // Scans backwards for the last backslash and returns what follows it: C:\a\b gives
            // "b", C:\a\b\ gives an empty string, and a path without a backslash gives null.
            // Forward slashes are not treated as separators.
            for (int i = path.Length - 1; i >= 0; i--)
            {
                if (path[i] == '\\')
                {
                    return path.Substring(i + 1, path.Length - i - 1);
                }
            }
            return null;
        }

        public static void CreateTextFile(string path, string text)
        {
            // This StreamWriter constructor creates the file or overwrites an existing one,
            // writing UTF-8.
            var streamReader = new StreamWriter(path);
            streamReader.Write(text);
            streamReader.Close();
        }

        public static string ExtractRootFromFilePath(string pathRoot, string path, bool removeLeadingBackslash)
        {
            // The prefix test ignores case. The path is returned untouched when either argument is
            // null or the path does not start with the root.
            if (pathRoot == null || path == null || path.ToLower().IndexOf(pathRoot.ToLower(), StringComparison.Ordinal) != 0)
                return path;
            int pos;
            // This empty-bodied loop steps past every backslash directly after the root when
            // asked. Root C:\Data and path c:\data\x\y.txt give x\y.txt, or \x\y.txt when
            // removeLeadingBackslash is false.
            for (pos = pathRoot.Length; removeLeadingBackslash && pos < path.Length && path[pos] == '\\'; pos++) ;
            int length = path.Length - pos;
            return path.Substring(pos, length);
        }

        public static bool CanFileBeRead(string filePath)
        {
            // A missing file counts as readable, since IsFileOpen reports Ok for it.
            return IsFileOpen(filePath, FileAccess.Read, FileShare.ReadWrite) == FileStatus.Ok;
        }

        /// <summary>
        /// Tries to open the file with the given access and sharing and maps the outcome to a
        /// FileStatus. The defaults ask for exclusive read-write access, so any other open handle
        /// on the file yields IsOpen.
        /// </summary>
        public static FileStatus IsFileOpen(string filePath, FileAccess fileAccess = FileAccess.ReadWrite, FileShare fileShare = FileShare.None)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                throw new Exception("filePath passed to FileIoHelper is empty or null!");
            }
            // A file that does not exist is reported as Ok, not as missing; callers that need the
            // file to exist must check that themselves.
            if (!File.Exists(filePath))
            {
                return FileStatus.Ok;
            }

            try
            {
                using (File.Open(filePath, FileMode.Open, fileAccess, fileShare)) { return FileStatus.Ok; }
            }
            catch (IOException)
            {
                // IOException covers sharing violations and other I/O failures alike, and all of
                // them are reported as IsOpen.
                return FileStatus.IsOpen;
            }
            catch (UnauthorizedAccessException)
            {
                return FileStatus.AccessRestricted;
            }
        }

        public static DateTime GetFileModifiedTime(string filePath)
        {
            var fileInfo = new FileInfo(filePath);
            // The time is returned in UTC, and CopyFileIfNewer uses it for both the source and the
            // destination file.
            return fileInfo.LastWriteTimeUtc;
        }

        public static long GetFileSize(string filePath)
        {
            var fileInfo = new FileInfo(filePath);
            // FileInfo.Length throws FileNotFoundException when the file is missing.
            return fileInfo.Length;
        }

        public static string FileSizeText(long size)
        {
            // The terabyte bound uses long literals because 1024 to the fourth power overflows
            // int; the smaller bounds still fit in int. Each test is strictly greater, so exactly
            // 1024 bytes prints as "1024 Bytes" while 1536 prints as "1.5 KB".
            if (size > 1024L * 1024L * 1024L * 1024L)
            {
                double sizeInTerabytes = size / (1024.0 * 1024.0 * 1024.0 * 1024.0);
                // The "#0.#" format shows at most one decimal, drops a trailing zero and uses the
                // current culture's decimal separator.
                return sizeInTerabytes.ToString("#0.# TB");
            }

            if (size > 1024 * 1024 * 1024)
            {
                double sizeInGigabytes = size / (1024.0 * 1024.0 * 1024.0);
                return sizeInGigabytes.ToString("#0.# GB");
            }

            if (size > 1024 * 1024)
            {
                double sizeInMegabytes = size / (1024.0 * 1024.0);
                return sizeInMegabytes.ToString("#0.# MB");
            }

            if (size > 1024)
            {
                double sizeInKilobytes = size / 1024.0;
                return sizeInKilobytes.ToString("#0.# KB");
            }

            return size.ToString("#0 Bytes");
        }

        public static string ChangeFileName(string filePath, string newFileName, bool preserveExtension = true)
        {
            string extension = Path.GetExtension(filePath);
            string extensionOfNewFileName = Path.GetExtension(newFileName);
            string folderPath = Path.GetDirectoryName(filePath);
            // Only the file name is swapped and the original folder is kept. With
            // preserveExtension, the new name's extension is replaced by the old one, so
            // C:\a\old.txt with new.csv gives C:\a\new.txt. The extension comparison is
            // case-sensitive.
            string newFilePath = string.IsNullOrEmpty(folderPath) ? newFileName : Path.Combine(folderPath, newFileName);
            if (preserveExtension && !string.Equals(extension, extensionOfNewFileName))
            {
                newFilePath = Path.ChangeExtension(newFilePath, extension);
            }
            return newFilePath;
        }

        /// <summary>
        /// Only copies file if the modified date of the source file is newer than the modified date of the destination file.
        /// </summary>
        public static bool CopyFileIfNewer(string sourceFilePath, string destinationFilePath)
        {
            // destinationFilePath names a folder, not a file; if that folder is missing, the
            // method returns false without copying.
            if (!Directory.Exists(destinationFilePath))
                return false;
            DateTime modifiedTimeSource = GetFileModifiedTime(sourceFilePath);
            // When no destination file exists, the time stays at DateTime.MinValue, so any real
            // source time counts as newer and the file is copied.
            DateTime modifiedTimeDestination = DateTime.MinValue;
            var newFilePath = Path.Combine(destinationFilePath, Path.GetFileName(sourceFilePath));
            bool fileExistsAtDestination = File.Exists(newFilePath);
            if (fileExistsAtDestination)
            {
                modifiedTimeDestination = GetFileModifiedTime(newFilePath);
            }
            if (modifiedTimeSource > modifiedTimeDestination)
            {
                // File.Copy without overwrite throws when the target exists, so the older copy is
                // deleted first.
                if (fileExistsAtDestination)
                    File.Delete(newFilePath);
                File.Copy(sourceFilePath, newFilePath);
            }
            // Reports whether the file is present at the destination, which is also true when it
            // was already up to date and nothing was copied.
            return File.Exists(newFilePath);
        }

        public static string GetLatestFolderNameFromPath(string path)
        {
            // Only direct subfolders are compared, by local creation time. Ties keep the first
            // folder enumerated, and a folder with no subfolders gives null. The result is a
            // folder name, not a full path.
            string[] folderPaths = Directory.GetDirectories(path);
            DateTime lastCreationTime = DateTime.MinValue;
            string latestfolderName = null;
            foreach (var folderPath in folderPaths)
            {
                var folderInfo = new DirectoryInfo(folderPath);
                if (folderInfo.CreationTime > lastCreationTime)
                {
                    lastCreationTime = folderInfo.CreationTime;
                    latestfolderName = folderInfo.Name;
                }
            }
            return latestfolderName;
        }

        public static string GetFileNameFromFilePath(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return null;
            }
            // Unlike ExtractLastFolderNameFromPath, a path without a backslash is returned whole.
            // A trailing backslash gives an empty string.
            int lastIndex = filePath.LastIndexOf('\\');
            if (lastIndex < 0)
            {
                return filePath;
            }
            return filePath.Substring(lastIndex + 1, filePath.Length - lastIndex - 1);
        }

        public static bool DeleteFolder(string folderPath)
        {
            if (string.IsNullOrEmpty(folderPath))
            {
                return false;
            }
            if (!Directory.Exists(folderPath))
            {
                return false;
            }
            // Subfolders are removed depth-first. The first one that cannot be deleted stops the
            // walk and returns false, and siblings deleted before it stay deleted.
            var folders = Directory.GetDirectories(folderPath);
            if (folders.Length > 0)
            {
                foreach (var folder in folders)
                {
                    if (!FileIoHelper.DeleteFolder(folder))
                    {
                        return false;
                    }
                }
            }
            // The result of DeleteFiles is not checked. If any file remains, the non-recursive
            // Directory.Delete below throws IOException because the folder is not empty.
            DeleteFiles(folderPath);

            Directory.Delete(folderPath);
            return true;
        }

        public static bool ClearFolder(string folderPath)
        {
            // Listing happens outside the try, so a missing folder throws to the caller; failures
            // inside the loops return false instead.
            var files = Directory.GetFiles(folderPath, "*.*");
            try
            {
                foreach (string filePath in files)
                {
                    // Files held open elsewhere are skipped without affecting the result, so true
                    // does not guarantee an empty folder. folderPath itself is never removed.
                    if (IsFileOpen(filePath) == FileStatus.Ok)
                    {
                        // Resetting attributes to Normal clears the read-only flag, which would
                        // otherwise make File.Delete fail.
                        File.SetAttributes(filePath, FileAttributes.Normal);
                        File.Delete(filePath);
                    }
                }
                foreach (var folder in Directory.GetDirectories(folderPath))
                {
                    if (!FileIoHelper.DeleteFolder(folder))
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public static bool DeleteFiles(string folderPath)
        {
            // Only top-level files are listed. The loop stops at the first file that cannot be
            // deleted and returns false, leaving the rest in place.
            string[] files = Directory.GetFiles(folderPath, "*.*");
            foreach (string filePath in files)
            {
                if (!DeleteFile(filePath))
                {
                    return false;
                }
            }
            return true;
        }

        public static bool DeleteFile(string filePath)
        {
            // GetAttributes is outside the try, so a missing file throws FileNotFoundException
            // instead of returning false.
            FileAttributes attributes = File.GetAttributes(filePath);

            // File.Delete refuses read-only files, so that one flag is cleared first and other
            // attributes are kept.
            if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                attributes &= ~FileAttributes.ReadOnly;
                File.SetAttributes(filePath, attributes);
            }
            try
            {
                File.Delete(filePath);
            }
            catch (Exception)
            {
                return false;
            }
            // Rechecks the disk, so the result reflects whether the file is really gone.
            return !File.Exists(filePath);
        }

        public static bool Exists(string filePath, int millisecondsTimeout)
        {
            // File.Exists runs on a separate task so the caller waits no longer than the timeout.
            // On timeout the method returns false; the task is not cancelled and keeps running.
            var task = new Task<bool>(() => File.Exists(filePath));
            task.Start();
            return task.Wait(millisecondsTimeout) && task.Result;
        }

        public static string RemoveInvalidCharactersFromFileName(string fileName, int maxLengthTruncate = 115)
        {
            // Only the part before the extension is cleaned and truncated, then the extension is
            // appended, so "a:b?.txt" becomes "ab.txt" and the length limit does not count the
            // extension. Null input gives null.
            string extension = Path.GetExtension(fileName);
            string name = string.IsNullOrEmpty(extension) ? fileName : Path.GetFileNameWithoutExtension(fileName);
            if (name == null)
            {
                return null;
            }
            name = RemoveInvalidCharactersFromName(name, maxLengthTruncate);
            if (!string.IsNullOrEmpty(extension))
            {
                return name + extension;
            }
            return name;
        }

        public static string RemoveInvalidCharactersFromName(string name, int maxLengthTruncate = 115)
        {
            if (name == null)
            {
                return null;
            }
            // A regex character class is built from the platform's invalid file-name characters,
            // passed through Regex.Escape. Every match is removed, then the result goes through
            // TruncateAtWord with the given limit.
            String invalidChars = new string(Path.GetInvalidFileNameChars());
            var invalidReStr = string.Format(@"[{0}]", Regex.Escape(invalidChars));
            var regex = new Regex(invalidReStr);
            name = regex.Replace(name, "");
            name = name.TruncateAtWord(maxLengthTruncate);
            return name;
        }

        public static string ReplaceSpaces(string filename)
        {
            // Null input is returned as null.
            return filename?.Replace(' ', '_');
        }

        public static FileStatus Rename(string originalPath, string newFileName, out string newFilePath)
        {
            // Checks run in a fixed order and the first failure is returned: FileMissing, then any
            // non-Ok status from an exclusive IsFileOpen, then DirectoryNotFound, then FileExists,
            // and OperationFailed if the move throws. newFilePath is set only on success.
            newFilePath = null;
            if (string.IsNullOrEmpty(originalPath) || !File.Exists(originalPath))
                return FileStatus.FileMissing;
            FileStatus fileOpen = IsFileOpen(originalPath, FileAccess.ReadWrite, FileShare.None);
            if (fileOpen != FileStatus.Ok)
                return fileOpen;
            var parentPath = Path.GetDirectoryName(originalPath);
            if (string.IsNullOrEmpty(parentPath))
                return FileStatus.DirectoryNotFound;
            // Path.Combine ignores parentPath when newFileName is rooted, so passing a full path
            // moves the file there.
            var targetFilePath = Path.Combine(parentPath, newFileName);
            if (File.Exists(targetFilePath))
            {
                return FileStatus.FileExists;
            }

            try
            {
                File.Move(originalPath, targetFilePath);
                newFilePath = targetFilePath;
            }
            catch (Exception)
            {
                return FileStatus.OperationFailed;
            }

            return FileStatus.Ok;
        }

        public static bool MoveFile(string sourceFilePah, string newDestinationFolder, out string newFilePath)
        {
            newFilePath = null;
            if (string.IsNullOrEmpty(sourceFilePah))
                return false;
            // newFilePath is filled before the collision check, so it holds the intended path even
            // when false is returned. Exceptions from File.Move reach the caller.
            newFilePath = Path.Combine(newDestinationFolder, Path.GetFileName(sourceFilePah));
            if (File.Exists(newFilePath))
                return false;
            File.Move(sourceFilePah, newFilePath);
            return File.Exists(newFilePath);
        }

        public static bool MoveDirectory(string sourceFolder, string destinationFolder, bool copyOnMoveFail = false)
        {
            bool succeededMoving = false;
            try
            {
                // Directory.Move throws when moving across volumes or when the destination exists.
                // The exception is logged, and the copy fallback can then run.
                Directory.Move(sourceFolder, destinationFolder);
                succeededMoving = Directory.Exists(destinationFolder) && !Directory.Exists(sourceFolder);
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
            // The fallback copies the whole tree and leaves the source in place. The return value
            // only checks that the destination folder exists.
            if (!succeededMoving && copyOnMoveFail)
            {
                try
                {
                    CopyDirectory(sourceFolder, destinationFolder, true);
                }
                catch (Exception ex)
                {
                    Log.Exception(ex);
                }
            }
            return Directory.Exists(destinationFolder);
        }

        static void CopyDirectory(string sourceFolder, string destinationFolder, bool copySubFolders)
        {
            var dir = new DirectoryInfo(sourceFolder);

            if (!dir.Exists)
            {
                Log.Error("Source directory does not exist or could not be found: " + sourceFolder);
                return;
            }

            // The subfolder list is read before the destination is created, so a destination
            // nested inside the source is not copied into itself.
            var dirs = dir.GetDirectories();

            // Create the destination directory
            Directory.CreateDirectory(destinationFolder);

            // Get the source folder files and copy them
            foreach (var sourceFile in dir.GetFiles())
            {
                string destPath = Path.Combine(destinationFolder, sourceFile.Name);
                // With overwrite false, an existing file at the destination throws IOException,
                // which ends the copy partway through.
                sourceFile.CopyTo(destPath, false);
            }

            if (copySubFolders)
            {
                // If copying subdirectories, copy them and their contents to new location. 
                foreach (var subdir in dirs)
                {
                    string destPath = Path.Combine(destinationFolder, subdir.Name);
                    CopyDirectory(subdir.FullName, destPath, copySubFolders);
                }
            }
        }

        /// <returns>true if file deleted<br/>
        /// false if file failed to delete</returns>
        public static bool RobustDeleteFile(string filePath, int retryCount = 3,
            bool deleteOtherFilesInFolder = false, string otherFilesPattern = "*.*")
        {
            bool givenFileDeleted = false;
            // The given file always comes first. With deleteOtherFilesInFolder, other files in its
            // folder that match the pattern are added, skipping exact string duplicates.
            var files = new List<string> { filePath };
            if (deleteOtherFilesInFolder)
            {
                var directory = Path.GetDirectoryName(filePath);
                if (!string.IsNullOrEmpty(directory))
                {
                    foreach (var file in Directory.GetFiles(directory, otherFilesPattern))
                    {
                        if (!files.Contains(file))
                            files.Add(file);
                    }
                }
            }

            foreach (var file in files)
            {
                int tryCount = 0;
                bool isGivenFile = file == filePath;
                bool deleteSucceeded = false;
                try
                {
                    // Each file gets up to retryCount attempts, 100 ms apart, and is deleted only
                    // when an exclusive IsFileOpen reports Ok. A retryCount of zero makes no
                    // attempt.
                    while (!deleteSucceeded && tryCount < retryCount)
                    {
                        var fileStatus = IsFileOpen(file);
                        if (fileStatus == FileStatus.Ok)
                            deleteSucceeded = DeleteFile(file);
                        if (!deleteSucceeded)
                        {
                            tryCount++;
                            // just give it some time to clear up, then try again
                            Thread.Sleep(100);
                        }
                    }
                    // Only the given file's outcome sets the result; failures on the other files
                    // are ignored.
                    if (isGivenFile)
                        givenFileDeleted = deleteSucceeded;
                }
                catch (Exception ex)
                {
                    // An exception ends the attempts for that file, is logged, and leaves the file
                    // counted as not deleted. For example, a missing given file passes IsFileOpen
                    // as Ok, then DeleteFile throws FileNotFoundException, so the method returns
                    // false.
                    Log.Exception(ex);
                }
            }

            return givenFileDeleted;
        }

        public static void WriteActionWithRetries(Action action, int attempts = 3, int millisecondsToRetry = 100)
        {
            // The action runs up to attempts times, with a pause after each failure except the
            // last; the default of 3 means at most three runs and two pauses. Only the final
            // exception is logged and none is rethrown, so the caller cannot tell success from
            // failure. Zero or negative attempts run nothing.
            while (attempts > 0)
            {
                attempts--;

                try
                {
                    action();

                    break;
                }
                catch (Exception ex)
                {
                    if (attempts == 0)
                    {
                        Log.Exception(ex);
                        break;
                    }

                    Thread.Sleep(millisecondsToRetry);
                }
            }
        }
    }
}
