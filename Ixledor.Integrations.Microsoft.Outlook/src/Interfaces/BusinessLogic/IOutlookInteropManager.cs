using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessLogic
{
    /// <summary>
    /// Connects to Outlook and hands out the mail, calendar, contacts and tasks managers.
    /// </summary>
    public interface IOutlookInteropManager
    {
        IOutlookAddinCredential OutlookAddinCredential { get; }
        IApplication OutlookApplication { get; }
        IAccount OutlookCurrentAccount { get; }
    }
}
