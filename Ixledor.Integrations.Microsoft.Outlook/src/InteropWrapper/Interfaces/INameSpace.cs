/*
 * Session-level entry point. It exposes the logon state, profile, stores, accounts and root
 * folders, and resolves entry ids into typed wrappers. Callers can pick a typed Get...FromId when
 * they know the item kind, or GetItemFromId, which returns object, when they do not. Logon and
 * Logoff bracket the session, and IsLogon reports which state it is in.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface INameSpace : IBaseObject
    {
        string CurrentProfileName { get; }
        IRecipient CurrentUser { get; }
        IStore DefaultStore { get; }
        IFolders Folders { get; }
        bool IsLogon { get; }
        IStores Stores { get; }
        string Type { get; }
        IAccounts Accounts { get; }

        /// <summary>
        /// Compares two entry id strings through the session rather than by plain string equality.
        /// </summary>
        bool CompareEntryIds(string firstEntryId, string secondEntryId);
        /// <summary>
        /// Two lookups are offered, by email address here and by display name next. Both return
        /// IAccount.
        /// </summary>
        IAccount GetAccount(string emailAddress);
        IAccount GetAccountByDisplayName(string displayName);
        IFolder GetDefaultFolder(OlDefaultFolders folderType);
        IAppointmentItem GetAppointmentItemFromId(string entryId);
        IContactItem GetContactItemFromId(string entryId);
        IDistributionListItem GetDistributionListItemFromId(string entryId);
        IFolder GetFolderFromId(string entryId);
        /// <summary>
        /// The untyped counterpart of the Get...FromId methods. The caller must check the runtime
        /// type of the result.
        /// </summary>
        object GetItemFromId(string entryId);
        IJournalItem GetJournalItemFromId(string entryId);
        IMailItem GetMailItemFromId(string entryId);
        IMeetingItem GetMeetingItemFromId(string entryId);
        INoteItem GetNoteItemFromId(string entryId);
        IPostItem GetPostItemFromId(string entryId);
        /// <summary>
        /// Takes a store id, such as IFolder.StoreId or IStore.StoreId, not an item entry id.
        /// </summary>
        IStore GetStoreFromId(string storeId);
        ITaskItem GetTaskItemFromId(string entryId);
        void Logoff();
        /// <summary>
        /// profile defaults to null, so a plain Logon() passes no profile name.
        /// </summary>
        void Logon(string profile = null);
        /// <summary>
        /// showProgressDialog has no default, so callers must choose whether a dialog is shown.
        /// </summary>
        void SendAndReceive(bool showProgressDialog);
    }
}
