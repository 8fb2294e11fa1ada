using System;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Documents;
using System;
namespace Ixledor.Dramevio.Interfaces.Documents.BusinessObjects
{
    public interface IDocument : ICommonBusinessObject
    {
            string LocalFilePath { get; set; }
        string ReadingText { get; set; }
        int? RecordId { get; set; }
        DocumentType RecordType { get; set; }
        string SearchText { get; set; }
        DramevioTableId? TableId { get; set; }
        /// <summary>
        /// Document File ID
        /// </summary>
        int? DocumentFileId { get; set; }
        DateTime? FileDateTime { get; set; }
        /// <summary>
        /// Get a file attachment instance from the document
        /// </summary>
        /// <returns>the file attachment</returns>
        IFileAttachment ToFileAttachment();
        byte[] FileContent { get; set; }
        /// <summary>
        /// Document name
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// CategoryListItem ID
        /// </summary>
        int? CategoryListItemId { get; set; }
        /// <summary>
        /// The display name of the file
        /// </summary>
        string FileName { get; set; }
}
}
