/*
 * Holds one document activity history row for the DAO's insert and update calls, adding document,
 * activity, machine, detail and file fields to the Id and user fields it inherits.
 */
namespace Ixledor.Dramevio.DataTransferObjects;

using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects;

public class DocumentActivityHistoryDto : CommonDataTransferObject, IDocumentActivityHistoryDto
{
    #region Public Properties

    public int DocumentId { get; set; }

    /// <summary>
    /// Held as int, while the DAO's select filter takes a byte?; both values travel as a parameter
    /// named ActivityType.
    /// </summary>
    public int ActivityType { get; set; }

    public string Details { get; set; }

    public string MachineName { get; set; }

    public string LocalFilePath { get; set; }

    /// <summary>
    /// Nullable, so an activity can be stored without a file row.
    /// </summary>
    public int? DocumentFileId { get; set; }

    #endregion
}
