namespace Ixledor.Common.Interfaces.Infrastructure.TextExtraction
{
    /// <summary>
    /// What a text extractor read from a file.
    /// </summary>
    public interface ITextExtractionResult
    {
        string Text { get; }
    }
}
