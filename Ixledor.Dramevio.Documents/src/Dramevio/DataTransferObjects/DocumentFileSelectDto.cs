/*
 * Extends a stored file row with the document's file name as returned by a select.
 */
namespace Ixledor.Dramevio.DataTransferObjects;

using Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects;

public class DocumentFileSelectDto : DocumentFileDto, IDocumentFileSelectDto
{
    #region Public Properties

    public string FileName { get; set; }
    
    #endregion
}
