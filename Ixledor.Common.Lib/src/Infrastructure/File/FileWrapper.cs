namespace Ixledor.Common.Lib.Infrastructure.File
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Threading;

    using Ixledor.Common.Lib.Extensions;
    using Ixledor.Common.Lib.Helpers;

    public class FileWrapper : IFile
    {
        /// <summary>
        /// Returns null on any failure instead of throwing. An existing file of the same name is
        /// never overwritten; a numbered name is used instead.
        /// </summary>
        public string CreateTemporaryFile(string fileName, byte[] fileContent)
        {
            try
            {
                var tempFile = Path.Combine(Path.GetTempPath(), fileName);
                tempFile = GetNextFileNameAvailable(tempFile);
                File.WriteAllBytes(tempFile, fileContent);
                return tempFile;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public void Move(string source, string destination, bool overrideDestination = false)
        {
            // Without overrideDestination, File.Move throws when the destination already exists.
            if (overrideDestination && Exists(destination))
            {
                DeleteFile(destination);
            }

            File.Move(source, destination);
        }

        public void GetImageDimensions(string file, out int width, out int height)
        {
            // Disposing the Image releases the lock that Image.FromFile keeps on the file.
            using (Image image = Image.FromFile(file))
            {
                width = image.Size.Width;
                height = image.Size.Height;
            }
        }

        public void AppendText(string pathAndFileName, string text)
        {
            using (StreamWriter tw = File.AppendText(pathAndFileName))
            {
                tw.WriteLine(text);
            }
        }

        public string CombinePath(string path1, string path2)
        {
            // Leading and trailing backslashes are trimmed because Path.Combine returns the second
            // part alone when it is rooted. For example, "C:\data" and "\in\" give "C:\data\in".
            // Forward slashes are not trimmed.
            return Path.Combine(path1, path2.Trim(new [] { '\\' }));
        }

        public string CombinePath(string path1, string path2, string path3)
        {
            return Path.Combine(path1, path2.Trim(new[] { '\\' }), path3.Trim(new[] { '\\' }));
        }

        /// <summary>
        /// Delete a file if it exists.
        /// </summary>
        /// <param name="path">File path to delete</param>
        public void DeleteFile(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Read bytes from stream
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public byte[] GetArrayFromStream(Stream s)
        {
            // Returns null when the stream can't be read. The stream is closed in every case, so
            // the caller can't reuse it. A length above int.MaxValue throws OverflowException.
            byte[] results = null;
            if (s.CanRead)
            {
                int count = Convert.ToInt32(s.Length - s.Position);
                results = new byte[count];
                int bytesRead = s.ReadFully(results, 0, count);
                if (bytesRead < count)
                {
                    Array.Resize(ref results, bytesRead);
                }
            }
            s.Close();
            return results;
        }

        public byte[] ReadAllBytes(string pathAndFileName)
        {
            byte[] results = null;
            try
            {
                if (File.Exists(pathAndFileName))
                {
                    // FileShare.ReadWrite lets this open a file that another process still has
                    // open for writing.
                    using (FileStream stream = new FileStream(pathAndFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        if (stream.CanRead)
                        {
                            var fileLength = Convert.ToInt32(stream.Length);
                            results = new byte[fileLength];
                            stream.Read(results, 0, fileLength);
                        }
                    }
                }
            }
            catch
            {
                // no-op
            }
            // Null means missing, unreadable or failed; any exception is swallowed.
            return results;
        }

        public string ReadAllText(string path)
        {
            return File.ReadAllText(path);
        }

        public string[] ReadAllLine(string path)
        {
            return File.ReadAllLines(path);
        }

        /// <summary>
        /// Write bytes to a given file location on disk.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="fileNameAndExtension">The file name and extension.</param>
        /// <param name="bytes">The content bytes.</param>
        public void WriteAllBytes(string path, string fileNameAndExtension, byte[] bytes)
        {
            // The folder is created first, so a missing directory doesn't fail the write.
            CreateDirectory(path);
            WriteAllBytes(CombinePath(path, fileNameAndExtension), bytes);
        }

        public void WriteAllBytes(string path, byte[] bytes)
        {
            File.WriteAllBytes(path, bytes);
        }

        public void WriteAllText(string path, string content)
        {
            File.WriteAllText(path, content);
        }

        /// <summary>
        /// Gets a value indicating whether the directory exists on the path provided.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>
        ///   <c>true</c> if [is directory exists] [the specified path]; otherwise, <c>false</c>.
        /// </returns>
        public bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        /// <summary>
        /// Creates the directory structure specified in the path.
        /// </summary>
        /// <param name="path">The path.</param>
        public void CreateDirectory(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        public string GetFileExtension(string path, bool includeDot)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }

            if (includeDot)
            {
                return Path.GetExtension(path);
            }

            return Path.GetExtension(path).ToAlphaNumbericOnly();
        }

        public string ChangeExtension(string path, string extension)
        {
            return Path.ChangeExtension(path, extension);
        }

        /// <summary>
        /// Change the file name but keep the path
        /// </summary>
        /// <param name="path"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public string ChangeFileName(string path, string fileName)
        {
            // Only the name part of fileName is kept, and any folder in it is dropped. For
            // example, "C:\a\old.txt" with "x\new.txt" gives "C:\a\new.txt".
            var dirName = Path.GetDirectoryName(path) ?? "";
            var fn = Path.GetFileName(fileName);
            if (fn != null) return Path.Combine(dirName, fn);
            return null;
        }

        /// <summary>
        /// Gets a value indicating whether or not the provided file path ends with a valid file extension.
        /// </summary>
        /// <param name="extension">The file extension to match.</param>
        /// <param name="validExtensions">The valid extensions.</param>
        /// <param name="isRegularExpression">Whether or not the validExtensions supplied was a regular expression.</param>
        /// <returns>
        /// A value indicating whether or not the provided file path ends with a valid file extension.
        /// </returns>
        public bool ValidFileExtension(string extension, string validExtensions, bool isRegularExpression)
        {
            // Without a regex this is a plain substring test. For example, ".pg" is accepted for
            // ".jpg;.png".
            if (isRegularExpression)
            {
                // this matches regex and not just an exact match
                return extension.Test(validExtensions);
            }
            return validExtensions.Contains(extension);
        }

        /// <summary>
        /// Returns the filename (with extension) part of the supplied path.
        /// </summary>
        /// <param name="path">A path containing a filename.</param>
        /// <returns>The filename (with extension) part (string after the last slash) of the supplied path.</returns>
        public string GetFileNameFromPath(string path)
        {
            // Seeing as we don't care if it's "/" or "\", just using the framework method is best.
            return Path.GetFileName(path);
        }

        /// <summary>
        /// Returns the filename (without extension) part of the supplied filename.
        /// </summary>
        /// <param name="filename">A filename.</param>
        /// <returns>The filename (without extension) part (string after the last slash, minus the last fullstop and anything after) of the supplied filename.</returns>
        public string GetFileNameWithoutExtension(string filename)
        {
            // Seeing as we don't care if it's "/" or "\", just using the framework method is best.
            return Path.GetFileNameWithoutExtension(filename);
        }

        public string GetDirectoryFromPath(string path)
        {
            // Keeps everything up to and including the last backslash, so "C:\a\b.txt" gives
            // "C:\a\". Without a backslash the result is empty, and forward slashes are ignored.
            var lastSlash = path.LastIndexOf('\\');
            return path.Remove(lastSlash + 1, path.Length - lastSlash - 1);
        }

        public Dictionary<string, DateTime> GetDirectoryFiles(string path)
        {
            // Keys are the paths as returned by Directory.GetFiles. Times are local.
            return Directory.GetFiles(path).ToDictionary(file => file, Directory.GetLastWriteTime);
        }

        /// <summary>
        /// Gets a value indicating whether the specified file exists.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>
        ///   <c>true</c> if the specified file exists; otherwise, <c>false</c>.
        /// </returns>
        public bool Exists(string path)
        {
            return File.Exists(path);
        }

        public bool IsNetworkPath(string path)
        {
            // A path starting with a slash or backslash counts as network without asking the
            // drive. Any other path is judged by the drive type of its root.
            if (path.StartsWith("/") || path.StartsWith("\\"))
            {
                return true;
            }

            var root = Path.GetPathRoot(path);
            if (string.IsNullOrEmpty(root))
            {
                return false;
            }

            DriveInfo info = new DriveInfo(root);
            return info.DriveType == DriveType.Network;
        }

        public bool IsPathRooted(string path)
        {
            return Path.IsPathRooted(path);
        }

        public bool ExistsAnyExtension(string path)
        {
            var dir = GetDirectoryFromPath(path);
            // Searches the same folder for "name.*". For example, "C:\a\report.pdf" looks for
            // "report.*" in "C:\a\".
            var filename = GetFileNameWithoutExtension(path) + ".*";
            var found = false;
            var files = Directory.GetFiles(dir, filename);

            if (files.Length > 0)
            {
                found = true;
            }

            return found;
        }

        public string GetDirectoryName(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }

            return Path.GetDirectoryName(path);
        }

        public DateTime GetDirectoryLastWriteTime(string path)
        {
            if (DirectoryExists(path))
            {
                return Directory.GetLastWriteTime(path);
            }

            // MinValue, not null, marks a missing folder.
            return DateTime.MinValue;
        }

        public DateTime? GetFileLastWriteTime(string path)
        {
            if (Exists(path))
            {
                return Directory.GetLastWriteTime(path);
            }

            return null;
        }

        /// <summary>
        /// Gets the next file name available. Used to copy file without overwriting an existing file.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>The replacement file name if the file exists else the same path.</returns>
        public string GetNextFileNameAvailable(string filePath)
        {
            // Short-circuit if no file exists
            if (!File.Exists(filePath))
            {
                return filePath;
            }

            // The counter goes before the extension, padded to three digits. For example,
            // "C:\t\a.txt" first tries "C:\t\a(002).txt".
            var count = 2;
            var extension = Path.GetExtension(filePath);
            var fileNameTemplate = Path.ChangeExtension(filePath, null) + "({0:D3})" + extension;
            var newFileName = string.Format(fileNameTemplate, count);

            // Guard in case this is the second duplicate.
            // Increment count by 1 to find the next available logical name
            while (File.Exists(newFileName))
            {
                newFileName = string.Format(fileNameTemplate, count++);
            }

            return newFileName;
        }

        /// <summary>
        /// Polls every 100 ms until the file opens with no sharing, so no other handle is open. A
        /// 2000 ms timeout gives about 20 tries. A missing file keeps failing until the timeout.
        /// </summary>
        public bool WaitForFile(string fileName, int timeOut = 2000)
        {
            DateTime nowPlusTimeOut = DateTime.Now.AddMilliseconds(timeOut);
            while (nowPlusTimeOut > DateTime.Now)
            {
                try
                {
                    using (new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    {
                        // The handle is closed on return, so true only reflects that moment.
                        return true;
                    }
                }
                catch
                {
                    Thread.Sleep(100);
                }
            }

            return false;
        }
    }
}
