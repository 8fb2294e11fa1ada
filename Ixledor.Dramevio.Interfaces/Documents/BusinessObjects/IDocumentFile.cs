using System;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Documents.BusinessObjects
{
    public interface IDocumentFile : ICommonBusinessObject
    {
        /// <summary>
        /// Gets or sets the file content.
        /// </summary>
        byte[] FileContent { get; set; }

        /// <summary>
        /// The modified time, or the created time when the record was never modified.
        /// </summary>
        DateTime? LastAuditDateTime { get; }
    }
}
