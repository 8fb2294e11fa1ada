namespace Ixledor.Common.Interfaces.Components
{
    /// <summary>
    /// Works on Word documents without Word itself.
    /// </summary>
    public interface IWordManager
    {
        /// <summary>
        /// Returns the document's text with paragraphs as line breaks and cells as tabs; an
        /// unreadable document gives an empty string.
        /// </summary>
        string ExtractPlainText(string wordTemplatePath);

        string ExtractPlainText(byte[] data);
    }
}
