/*
 * Wraps an Outlook address-entry COM object and forwards most properties to it. For Exchange entry
 * types, Address resolves an SMTP address through a wrapped Exchange user.
 */
using System;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    public class AddressEntry : BaseObjectPropertyAccessor, IAddressEntry
    {
        internal AddressEntry(object comObject, IApplication application) : base(comObject, application) { }

        public string Address
        {
            get
            {
                // Reads the entry type once, so the six comparisons below make a single call to
                // the COM object.
                OlAddressEntryUserType type = AddressEntryUserType;
                if (type == OlAddressEntryUserType.OlExchangeUserAddressEntry || type == OlAddressEntryUserType.OlExchangeDistributionListAddressEntry ||
                    type == OlAddressEntryUserType.OlExchangePublicFOlderAddressEntry || type == OlAddressEntryUserType.OlExchangeAgentAddressEntry ||
                    type == OlAddressEntryUserType.OlExchangeOrganizationAddressEntry || type == OlAddressEntryUserType.OlExchangeRemoteUserAddressEntry)
                    return GetExchangeUser()?.PrimarySmtpAddress ?? DisplayName;
                return ComObject.Address;
            }
            // The setter writes the raw address for every type, so an Exchange entry may read back
            // a different value.
            set => ComObject.Address = value;
        }

        public OlAddressEntryUserType AddressEntryUserType => ComObject.AddressEntryUserType;

        public string DisplayName
        {
            get => ComObject.Name;
            set => ComObject.Name = value;
        }

        public OlDisplayType DisplayType => ComObject.DisplayType;

        public string Id => ComObject.ID;

        public string Type
        {
            get => ComObject.Type;
            set => ComObject.Type = value;
        }

        public IExchangeUser GetExchangeUser()
        {
            var exchangeUser = ComObject.GetExchangeUser();
            // A null result stays null rather than being wrapped. A wrapper shares this entry's
            // Application.
            return exchangeUser == null ? (IExchangeUser)null : new ExchangeUser(exchangeUser, Application);
        }
    }
}
