using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    /// <summary>
    /// Wraps an Outlook account; the delivery store wrapper is built on first use and kept.
    /// </summary>
    public class Account : BaseObject, IAccount
    {
        private IStore _deliveryStore;

        internal Account(object comObject, IApplication application) : base(comObject, application)
        {
        }

        public IStore DeliveryStore => _deliveryStore ?? (_deliveryStore = new Store(ComObject.DeliveryStore, Application));

        public string DisplayName => ComObject.DisplayName;

        public string SmtpAddress => ComObject.SmtpAddress;
    }
}
