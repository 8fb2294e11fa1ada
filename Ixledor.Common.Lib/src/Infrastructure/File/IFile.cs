/*
 * Describes file-system work over paths and bytes: moving, deleting, reading and writing text,
 * lines and bytes, and checking for or creating directories. It also covers path and extension
 * manipulation, write timestamps, image dimensions, choosing a free file name and waiting for a
 * file. Results come back as return values, except GetImageDimensions, which fills out parameters.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Ixledor.Common.Lib.Infrastructure.File
{
    public interface IFile
    {
        void Move(string source, string destination, bool overrideDestination = false);

        void GetImageDimensions(string file, out int width, out int height);

        void AppendText(string pathAndFileName, string text);

        string CombinePath(string path1, string path2);

        string CombinePath(string path1, string path2, string path3);

        void DeleteFile(string path);

        byte[] GetArrayFromStream(Stream s);

        byte[] ReadAllBytes(string pathAndFileName);

        string ReadAllText(string path);

        string[] ReadAllLine(string path);

        /// <summary>
        /// This form takes the directory and the file name separately, while the two-argument form
        /// takes one full path.
        /// </summary>
        void WriteAllBytes(string path, string fileNameAndExtension, byte[] bytes);

        void WriteAllBytes(string path, byte[] bytes);

        void WriteAllText(string path, string content);

        bool DirectoryExists(string path);

        void CreateDirectory(string path);

        string GetFileExtension(string path, bool includeDot);

        string ChangeExtension(string path, string extension);

        string ChangeFileName(string path, string fileName);

        bool ValidFileExtension(string extension, string validExtensions, bool isRegularExpression);

        string GetFileNameFromPath(string path);

        string GetFileNameWithoutExtension(string filename);

        string GetDirectoryFromPath(string path);

        Dictionary<string, DateTime> GetDirectoryFiles(string path);

        bool Exists(string path);

        bool IsNetworkPath(string path);

        bool IsPathRooted(string path);

        bool ExistsAnyExtension(string path);

        string GetDirectoryName(string path);

        /// <summary>
        /// The directory time is non-nullable, but the file time below is nullable, so only a file
        /// query can report no value.
        /// </summary>
        DateTime GetDirectoryLastWriteTime(string path);

        DateTime? GetFileLastWriteTime(string path);

        string GetNextFileNameAvailable(string fileName);

        /// <summary>
        /// timeOut defaults to 2000 when the caller omits it; the result reports success as a bool.
        /// </summary>
        bool WaitForFile(string fileName, int timeOut = 2000);
    }
}
