/*
 * Wraps a COM object as an IExchangeUser. Each property read and write goes straight to the
 * matching member of ComObject from the base accessor, with no caching, so every access reaches
 * the underlying object.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    public class ExchangeUser : BaseObjectPropertyAccessor, IExchangeUser
    {
        /// <summary>
        /// Hands the COM object and its application to the base accessor, which supplies ComObject.
        /// The constructor adds no checks of its own.
        /// </summary>
        public ExchangeUser(object comObject, IApplication application) : base(comObject, application)
        {
        }

        public string Address
        {
            get
            {
                return ComObject.Address;
            }
            set
            {
                ComObject.Address = value;
            }
        }

        public OlAddressEntryUserType AddressEntryUserType
        {
            get
            {
                // The raw value is cast without a range check, so a number outside
                // OlAddressEntryUserType's defined members comes through as an unnamed enum value
                // instead of failing.
                return (OlAddressEntryUserType)ComObject.AddressEntryUserType;
            }
        }

        public string Alias
        {
            get
            {
                return ComObject.Alias;
            }
        }

        public string Comments
        {
            get
            {
                return ComObject.Comments;
            }
            set
            {
                ComObject.Comments = value;
            }
        }

        public OlDisplayType DisplayType
        {
            get
            {
                // Same unchecked cast as AddressEntryUserType, here into OlDisplayType.
                return (OlDisplayType)ComObject.DisplayType;
            }
        }

        public string Id
        {
            get
            {
                // The COM member is spelled ID; it is exposed here as Id, read-only.
                return ComObject.ID;
            }
        }
        public string Name
        {
            get
            {
                return ComObject.Name;
            }
            set
            {
                ComObject.Name = value;
            }
        }

        public string PrimarySmtpAddress
        {
            get
            {
                return ComObject.PrimarySmtpAddress;
            }
            set
            {
                ComObject.PrimarySmtpAddress = value;
            }
        }

        public string Type
        {
            get
            {
                return ComObject.Type;
            }
            set
            {
                ComObject.Type = value;
            }
        }
    }
}
