using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Documents;
using System;

namespace Ixledor.Dramevio.Interfaces.Documents.BusinessObjects
{
    public interface IDocumentActivityHistory : ICommonBusinessObject
    {
            /// <summary>
        /// Gets or sets the document id.
        /// </summary>
        /// <value>The document id.</value>
        int DocumentId { get; set; }
        /// <summary>
        /// Gets or sets the type of the activity.
        /// </summary>
        /// <value>The type of the activity.</value>
        DocumentActivityType ActivityType { get; set; }
        /// <summary>
        /// Gets or sets the details.
        /// </summary>
        /// <value>The details.</value>
        string Details { get; set; }
        /// <summary>
        /// Gets or sets the name of the machine.
        /// </summary>
        /// <value>The name of the machine.</value>
        string MachineName { get; set; }
        /// <summary>
        /// Gets or sets the local file path.
        /// </summary>
        /// <value>The local file path.</value>
        string LocalFilePath { get; set; }
        /// <summary>
        /// Gets or sets the document file ID.
        /// </summary>
        /// <value>The document file ID.</value>
        int? DocumentFileId { get; set; }
}
}
