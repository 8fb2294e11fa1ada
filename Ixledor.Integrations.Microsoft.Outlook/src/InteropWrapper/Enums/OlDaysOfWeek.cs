using System;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums
{
    /// <summary>
    /// Day of week mask as Outlook's object model returns it; no member is named by this code.
    /// </summary>
    [Flags]
    public enum OlDaysOfWeek
    {
    }
}
