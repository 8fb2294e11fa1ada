using System;
using System.Globalization;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    /// <summary>
    /// The Outlook application: items, the session, the current account and the exit event.
    /// </summary>
    public interface IApplication : IBaseObject
    {
        event EventHandler Exited;

        CultureInfo CultureInfo { get; }
        IAccount CurrentAccount { get; set; }

        IAppointmentItem CreateAppointmentItem();
        IMailItem CreateMailItem();
        INameSpace GetNamespace(string type);
        void Quit();
    }
}
