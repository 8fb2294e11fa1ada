namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface ICommonDocumentService
    {
        /// <summary>
        /// Get the plain text from a Word doc
        /// </summary>
        /// <param name="filePath">Path of the file we wish to check</param>
        /// <param name="convertBuzzWords">True if we wish to convert buzz words to their matching code</param>
        /// <returns>Plain text version of the file</returns>
        string ExtractPlainText(string filePath, bool convertBuzzWords = false);

        /// <summary>
        /// Gets the plain text from a Word doc
        /// </summary>
        /// <param name="fileName">Name of the file, not the full path</param>
        /// <param name="data">Byte content of the file</param>
        /// <param name="convertBuzzWords">True if we wish to convert buzz words to their matching code</param>
        /// <returns>Plain text version of the file</returns>
        string ExtractPlainText(string fileName, byte[] data, bool convertBuzzWords);
    }
}
