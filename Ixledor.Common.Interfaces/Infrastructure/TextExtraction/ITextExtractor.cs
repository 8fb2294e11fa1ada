using System.IO;

namespace Ixledor.Common.Interfaces.Infrastructure.TextExtraction
{
    /// <summary>
    /// Reads the plain text out of a document file.
    /// </summary>
    public interface ITextExtractor
    {
        ITextExtractionResult Extract(string filePath);

        ITextExtractionResult Extract(Stream stream);
    }
}
