/*
 * Describes a COM add-in entry. Connect and Description are read-write, while Guid and ProgId are
 * read-only identifiers.
 */
using System.ComponentModel;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IComAddIn : IBaseObjectEntryItem
    {
        bool Connect { get; set; }
        string Description { get; set; }
        string Guid { get; }
        object Object { get; set; }
        string ProgId { get; }
    }
}
