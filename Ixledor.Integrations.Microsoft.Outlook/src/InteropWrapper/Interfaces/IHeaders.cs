/*
 * Read-only view of parsed message headers, returned by IBaseExtendedEntryItem.GetHeaders. It does
 * not derive from IBaseObject, so it has no Dispose.
 */
using System.Collections.Generic;
using System.Linq;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IHeaders
    {
        string InReplyTo { get; }
        /// <summary>
        /// An ILookup maps one header name to several values. Indexing a missing name yields an
        /// empty sequence, not an exception.
        /// </summary>
        ILookup<string, string> Items { get; }
        string MessageId { get; }
        IList<string> References { get; }
    }
}
