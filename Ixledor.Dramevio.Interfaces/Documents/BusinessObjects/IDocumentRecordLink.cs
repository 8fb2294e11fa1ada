using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Documents.BusinessObjects
{
    public interface IDocumentRecordLink : ICommonBusinessObject, IBusinessObjectXElementRow
    {
        /// <summary>
        /// Gets or sets the table id.
        /// </summary>
        /// <value>The table id.</value>
        DramevioTableId TableId { get; set; }
        /// <summary>
        /// Gets or sets the record id.
        /// </summary>
        /// <value>The record id.</value>
        int RecordId { get; set; }
        /// <summary>
        /// Gets or sets the document id.
        /// </summary>
        /// <value>The document id.</value>
        int DocumentId { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is primary.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is primary; otherwise, <c>false</c>.
        /// </value>
        bool IsPrimary { get; set; }
            /// <summary>
        /// Gets the formatted name of the linked record.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        string Name { get; }
        /// <summary>
        /// Gets the name of the file.
        /// </summary>
        /// <value>
        /// The name of the file.
        /// </value>
        string FileName { get; }
        /// <summary>
        /// Gets or sets the document file id.
        /// </summary>
        /// <value>
        /// The document file id.
        /// </value>
        int? DocumentFileId { get; set; }
        /// <summary>
        /// Gets or sets the file size.
        /// </summary>
        /// <value>
        /// The file size.
        /// </value>
        long? FileSize { get; set; }
}
}
