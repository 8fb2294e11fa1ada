namespace Ixledor.Dramevio.Interfaces.Documents.BusinessObjects
{
    public interface IDocumentTemplate
    {
        /// <summary>
        /// Gets or sets the file content as text.
        /// </summary>
        string TextFileContent { get; set; }

        /// <summary>
        /// Gets or sets the file header as text.
        /// </summary>
        string TextFileHeader { get; set; }
    }
}
