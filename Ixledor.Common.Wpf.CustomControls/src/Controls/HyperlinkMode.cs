/*
 * BlockAll's value 3 equals DefaultBrowser | Chromium, so compare these values by equality, not
 * with bit masks.
 */
using System.Diagnostics.CodeAnalysis;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public enum HyperlinkMode
    {
        DefaultBrowser = 0x0001,
        Chromium = 0x0002,
        BlockAll = 0x0003
    }
}
