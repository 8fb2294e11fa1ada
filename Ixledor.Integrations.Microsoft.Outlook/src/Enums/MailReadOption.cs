using System;

namespace Ixledor.Integrations.Microsoft.Outlook.Enums
{
    /// <summary>
    /// Options for reading mail from a folder; they combine.
    /// </summary>
    [Flags]
    public enum MailReadOption
    {
        OnlyUnread = 1,
        IncludeOutlookMailItem = 2
    }
}
