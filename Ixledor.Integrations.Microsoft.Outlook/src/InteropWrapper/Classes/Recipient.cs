using System;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    /// <summary>
    /// Represents an object in the Outlook object model.
    /// </summary>
    public class Recipient : BaseObjectEntryItem, IRecipient
    {
        #region Fields

        // ===================================
        // private fields

        #region _addressEntry

        private IAddressEntry _addressEntry;

        #endregion

        #endregion

        #region Constructors

        internal Recipient(dynamic comObject, IApplication application) : base((object)comObject, application)
        {
        }

        #endregion

        #region Properties

        #region Address

        /// <summary>
        /// Gets a value that indicates the recipient's full email address.
        /// </summary>
        public string Address
        {
            get { return AddressEntry.Address; }
        }

        #endregion

        #region AddressEntry

        /// <summary>
        /// Gets or sets the AddressEntry.
        /// </summary>
        public IAddressEntry AddressEntry
        {
            // Wraps the COM entry on first read and reuses that wrapper until the setter or
            // Resolve replaces it. Address and DisplayName both read through it.
            get { return _addressEntry ?? (_addressEntry = new AddressEntry(ComObject.AddressEntry, Application)); }
            set
            {
                // The value must be an AddressEntry or null, because any other IAddressEntry fails
                // the cast. Null clears the cache, so the next read wraps the COM entry again.
                _addressEntry = value;
                ComObject.AddressEntry = ((AddressEntry) value)
                    ?.ComObject;
            }
        }

        #endregion

        #region DisplayName

        /// <summary>
        /// Gets a value that indicates the recipient's display name.
        /// </summary>
        public string DisplayName
        {
            get { return AddressEntry.DisplayName; }
        }

        #endregion

        #region MailItemType

        /// <summary>
        /// Gets or sets a value that indicates the recipient's type.
        /// </summary>
        public OlMailRecipientType MailItemType
        {
            // MailItemType, MeetingItemType and TaskItemType all read and write the same COM Type
            // integer, so setting one changes what the other two return.
            get { return (OlMailRecipientType) ComObject.Type; }
            set { ComObject.Type = (int) value; }
        }

        #endregion

        #region MeetingItemType

        /// <summary>
        /// Gets or sets a value that indicates the recipient's type.
        /// </summary>
        public OlMeetingRecipientType MeetingItemType
        {
            get { return (OlMeetingRecipientType) ComObject.Type; }
            set { ComObject.Type = (int) value; }
        }

        #endregion

        #region TaskItemType

        /// <summary>
        /// Gets or sets a value that indicates the recipient's type.
        /// </summary>
        public OlTaskRecipientType TaskItemType
        {
            get { return (OlTaskRecipientType) ComObject.Type; }
            set { ComObject.Type = (int) value; }
        }

        #endregion

        #endregion

        #region Methods

        #region Resolve

        /// <summary>
        /// Resolves the Recipient and checks for ambiguous names.
        /// In order to be fully resolved, Recipient must have a valid
        /// AddressEntry.
        /// </summary>
        /// <returns>True if Recipient resolves successfully, False if not.</returns>
        public bool Resolve()
        {
            try
            {
                return ComObject.Resolve();
            }
            finally
            {
                // Runs whether Resolve succeeds or throws, so the next AddressEntry read wraps the
                // COM object's current entry instead of one cached before resolving.
                _addressEntry = null;
            }
        }

        #endregion

        #endregion
    }
}
