using System;
using System.Collections.Generic;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessObjects
{
    /// <summary>
    /// A mail message read from or sent through Outlook.
    /// </summary>
    public interface IOutlookMailMessage : IBaseOutlookObject
    {
        bool IsUnread { get; }
        Priority Priority { get; set; }
        bool ReadReceiptRequested { get; }
        DateTime ReceivedDateTime { get; set; }
        IList<IOutlookRecipient> Recipients { get; set; }
        string SenderEmailAddress { get; set; }
    }
}
