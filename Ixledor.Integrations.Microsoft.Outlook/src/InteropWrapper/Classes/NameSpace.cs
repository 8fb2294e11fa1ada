/*
 * Wraps an Outlook namespace COM object and hands out wrapper objects for its accounts, stores,
 * folders and items. Collection and user properties build their wrapper on first read and cache it
 * in a field. Entry-ID lookups go through GetItemFromId, which passes the raw COM item to
 * ItemWrapperFactory; the typed getters then cast that result. COM errors in GetDefaultFolder and
 * GetItemFromId are logged and turned into null, while GetFolderFromId and GetStoreFromId let them
 * reach the caller.
 */
using System;
using System.Linq;
using System.Reflection;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    public class NameSpace : BaseObject, INameSpace
    {
        /// <summary>
        /// Lazily filled caches for the properties below; nothing in this class clears them, so
        /// later reads, even after Logoff, return the same wrapper.
        /// </summary>
        private IAccounts _accounts;
        private IRecipient _currentUser;
        private IStore _defaultStore;
        private IFolders _folders;
        private IStores _stores;

        internal NameSpace(object comObject, IApplication application) : base(comObject, application)
        {
        }

        public IAccounts Accounts => _accounts ?? (_accounts = new Accounts(ComObject.Accounts, Application));

        public string CurrentProfileName => ComObject.CurrentProfileName;

        public IRecipient CurrentUser => _currentUser ?? (_currentUser = new Recipient(ComObject.CurrentUser, Application));

        public IStore DefaultStore => _defaultStore ?? (_defaultStore = new Store(ComObject.DefaultStore, Application));

        public IFolders Folders => _folders ?? (_folders = new Folders(ComObject.Folders, Application));

        /// <summary>
        /// Logged on means the COM profile name is anything other than the empty string.
        /// </summary>
        public bool IsLogon => CurrentProfileName != "";

        public IStores Stores => _stores ?? (_stores = new Stores(ComObject.Stores, Application));

        public string Type => ComObject.Type;

        public bool CompareEntryIds(string firstEntryId, string secondEntryId)
        {
            return ComObject.CompareEntryIDs(firstEntryId, secondEntryId);
        }

        public IAccount GetAccount(string emailAddress)
        {
            // Walks the cached Accounts wrapper and returns the first account whose SMTP address
            // matches under EqualsNeutral, or null when none matches.
            return Accounts.FirstOrDefault(i => i.SmtpAddress.EqualsNeutral(emailAddress));
        }

        public IAccount GetAccountByDisplayName(string displayName)
        {
            return Accounts.FirstOrDefault(i => i.DisplayName.EqualsNeutral(displayName));
        }

        public IFolder GetDefaultFolder(OlDefaultFolders folderType)
        {
            try
            {
                var comFolder = ComObject.GetDefaultFolder(folderType);

                // A null COM folder yields null rather than a wrapper around null.
                if (comFolder == null)
                    return null;

                return new Folder(comFolder, Application);
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                // The exception is logged and swallowed, so callers see the same null as for a
                // folder that does not exist.
                Log.Exception(e);
                return null;
            }
        }

        /// <summary>
        /// The `as` cast gives null when the entry ID names an item of another kind, so a wrong
        /// type looks the same as a failed lookup.
        /// </summary>
        public IAppointmentItem GetAppointmentItemFromId(string entryId)
        {
            return GetItemFromId(entryId) as IAppointmentItem;
        }

        public IContactItem GetContactItemFromId(string entryId)
        {
            return GetItemFromId(entryId) as IContactItem;
        }

        public IDistributionListItem GetDistributionListItemFromId(string entryId)
        {
            return GetItemFromId(entryId) as IDistributionListItem;
        }

        public IFolder GetFolderFromId(string entryId)
        {
            // No catch here: a COMException from an unknown or invalid ID propagates to the
            // caller.
            var comItem = ComObject.GetFolderFromID(entryId);

            if (comItem == null)
                return null;

            return new Folder(comItem, Application);
        }

        public object GetItemFromId(string entryId)
        {
            try
            {
                var comItem = ComObject.GetItemFromID(entryId);

                // The factory chooses the wrapper type from the COM item, and that choice decides
                // which typed getter's cast succeeds.
                return ItemWrapperFactory.GetItemWrapper(comItem, Application);
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                Log.Exception(e);
                return null;
            }
        }

        public IJournalItem GetJournalItemFromId(string entryId)
        {
            return GetItemFromId(entryId) as IJournalItem;
        }

        public IMailItem GetMailItemFromId(string entryId)
        {
            return GetItemFromId(entryId) as IMailItem;
        }

        public IMeetingItem GetMeetingItemFromId(string entryId)
        {
            return GetItemFromId(entryId) as IMeetingItem;
        }

        public INoteItem GetNoteItemFromId(string entryId)
        {
            return GetItemFromId(entryId) as INoteItem;
        }

        public IPostItem GetPostItemFromId(string entryId)
        {
            return GetItemFromId(entryId) as IPostItem;
        }

        public IStore GetStoreFromId(string storeId)
        {
            var comItem = ComObject.GetStoreFromID(storeId);

            if (comItem == null)
                return null;

            return new Store(comItem, Application);
        }

        public ITaskItem GetTaskItemFromId(string entryId)
        {
            return GetItemFromId(entryId) as ITaskItem;
        }

        public void Logoff()
        {
            ComObject.Logoff();
        }

        public void Logon(string profile = null)
        {
            // Missing.Value omits an optional COM argument, so a null profile leaves the profile
            // and password unset; the two false values stand for ShowDialog and NewSession.
            ComObject.Logon(profile ?? (object)Missing.Value, Missing.Value, false, false);
        }

        public void SendAndReceive(bool showProgressDialog)
        {
            ComObject.SendAndReceive(showProgressDialog);
        }
    }
}
