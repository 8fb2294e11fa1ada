/*
 * Wraps an Outlook session from the base class to list folders and to find, read, display, mark,
 * delete, reply to and send mail items. Most entry-id methods look the item up with
 * Session.GetMailItemFromId and return false or null when it is missing. Folder listings walk each
 * store from its root and add flat OutlookEmailFolder records that carry parent entry ids,
 * releasing COM objects as they go. Searches build a date filter in OutlookCultureInfo, call
 * Items.Find once and then Items.FindNext until a count is reached. SendEmail builds a new item,
 * and its exceptions set ErrorMessage.
 */
namespace Ixledor.Integrations.Microsoft.Outlook.BusinessLogic
{
    using Ixledor.Common.Lib.Enums.Email;
    using Ixledor.Common.Lib.Extensions;
    using Ixledor.Common.Lib.Infrastructure.Logging;
    using Ixledor.Integrations.Microsoft.Outlook.BusinessObjects;
    using Ixledor.Integrations.Microsoft.Outlook.Enums;
    using Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessLogic;
    using Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessObjects;
    using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;
    using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;

    public class OutlookMailManager : BaseOutlookInteropManager, IOutlookMailManager, IBaseOutlookInteropManager
    {
        #region Members

        /// <summary>
        /// Assigned only in SendEmail's catch block and never cleared, so it keeps the message of
        /// the last send that threw, even after later successful sends.
        /// </summary>
        private string _errorMessage;

        #endregion Members

        #region Properties

        public string ErrorMessage => _errorMessage;

        #endregion Properties

        #region Constructors

        public OutlookMailManager(IOutlookInteropManager manager)
            : base(manager)
        {
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Inbox yields the single sender address, SentMail yields one entry per recipient's
        /// AddressEntry.Address, and any other folder value yields an empty list.
        /// </summary>
        public IList<string> GetEmailAddressListFromMessageByAction(IMailItem mailItem, OutlookFolder action)
        {
            var addressList = new List<string>();

            if (action == OutlookFolder.Inbox)
            {
                addressList.Add(mailItem.SenderEmailAddress);
            }
            else if (action == OutlookFolder.SentMail)
            {
                foreach (var recip in mailItem.Recipients)
                {
                    var recipient = recip;
                    addressList.Add(recipient.AddressEntry.Address);
                }
            }

            return addressList;
        }

        /// <summary>
        /// The root record has no ParentEntryId or unread count. EnumerateFolders releases the
        /// folder passed to it, so rootFolder must not be touched after that call.
        /// </summary>
        public IList<OutlookEmailFolder> GetDefaultStoreFolders()
        {
            var rootFolder = OutlookApplication.Session.DefaultStore.GetRootFolder();

            List<OutlookEmailFolder> folderList = new List<OutlookEmailFolder>
            {
                new OutlookEmailFolder
                {
                    Name = rootFolder.Name,
                    EntryId = rootFolder.EntryId
                }
            };

            EnumerateFolders(rootFolder, folderList);

            return folderList;
        }

        /// <summary>
        /// For each store the list gets the root, then the special folders with their subtrees,
        /// then the remaining mail folders; the store is released once its folders are read.
        /// </summary>
        public IList<OutlookEmailFolder> GetFolders()
        {
            List<OutlookEmailFolder> folderList = new List<OutlookEmailFolder>();

            foreach (IStore store in OutlookApplication.Session.Stores)
            {
                IFolder rootFolder = store.GetRootFolder();

                folderList.Add(new OutlookEmailFolder { Name = rootFolder.Name, EntryId = rootFolder.EntryId });

                EnumerateSpecialAndCustomFolders(rootFolder, store, folderList);

                store.ReleaseComObject();
            }

            return folderList;
        }

        /// <summary>
        /// Same layout as GetFolders, but limited to the account's delivery store.
        /// </summary>
        public IList<OutlookEmailFolder> GetFoldersByAccount(IAccount account)
        {
            List<OutlookEmailFolder> folderList = new List<OutlookEmailFolder>();

            IStore store = account.DeliveryStore;
            IFolder rootFolder = store.GetRootFolder();

            folderList.Add(new OutlookEmailFolder { Name = rootFolder.Name, EntryId = rootFolder.EntryId });

            EnumerateSpecialAndCustomFolders(rootFolder, store, folderList);

            return folderList;
        }

        public byte[] GetAttachmentBytes(string entryId, int index)
        {
            var mailItem = OutlookApplication.Session.GetMailItemFromId(entryId);
            return GetAttachmentBytes(mailItem, index);
        }

        /// <summary>
        /// The index goes to the Attachments indexer unchecked, so an index outside the collection
        /// fails there; only a null item yields null.
        /// </summary>
        public byte[] GetAttachmentBytes(IMailItem mailItem, int index)
        {
            if (mailItem == null)
            {
                return null;
            }

            return mailItem.Attachments[index].ReadAllBytes();
        }

        /// <summary>
        /// Returns null when no item has this entry id; otherwise the base class ExtractAttachment
        /// searches the item's attachments for fileName and writes it under folder.
        /// </summary>
        public override string GetAttachmentFilePath(string entryId, string fileName, string folder)
        {
            var mailItem = OutlookApplication.Session.GetMailItemFromId(entryId);

            if (mailItem != null)
            {
                return ExtractAttachment(mailItem.Attachments, fileName, folder);
            }

            return null;
        }

        public byte[] GetEmailAsMsgAttachmentBytes(string entryId)
        {
            var mailItem = OutlookApplication.Session.GetMailItemFromId(entryId);

            if (mailItem != null)
            {
                return GetEmailAsMsgAttachmentBytes(mailItem);
            }

            return null;
        }

        /// <summary>
        /// Reads the whole item rather than one attachment; unlike the string overload there is no
        /// null check here.
        /// </summary>
        public byte[] GetEmailAsMsgAttachmentBytes(IMailItem mailItem)
        {
            return mailItem.ReadAllBytes();
        }

        /// <summary>
        /// Returns the greatest ReceivedDateTime, or null for an empty sequence. For items received
        /// at 09:00, 11:30 and 10:15 the result is 11:30.
        /// </summary>
        public DateTime? GetLatestReadTimeFromEmails(IEnumerable<IOutlookMailMessage> emailItems)
        {
            DateTime? read = null;

            foreach (var email in emailItems)
            {
                if (read == null || read.Value < email.ReceivedDateTime)
                {
                    read = email.ReceivedDateTime;
                }
            }

            return read;
        }

        public IOutlookMailMessage GetMailItemByEntryId(string entryId)
        {
            var mailItem = OutlookApplication.Session.GetMailItemFromId(entryId);

            if (mailItem != null)
            {
                // false means the converted message does not carry the interop mail item.
                return OutlookConverter.ConvertToDramevioMailItem(mailItem, false);
            }

            return null;
        }

        /// <summary>
        /// Saves the item as a .msg file named by a fresh GUID inside filePath and reports that
        /// path through fileName, which stays null when the item is not found.
        /// </summary>
        public bool GetMailItemByEntryId(string entryId, string filePath, out string fileName)
        {
            var mailItem = OutlookApplication.Session.GetMailItemFromId(entryId);

            fileName = null;

            if (mailItem == null)
            {
                return false;
            }

            fileName = Path.Combine(filePath, string.Concat(Guid.NewGuid().ToString(), ".msg"));

            mailItem.SaveAs(fileName);

            return true;
        }

        public bool DeleteMessage(string entryId)
        {
            var mailItem = OutlookApplication.Session.GetMailItemFromId(entryId);
            if (mailItem == null)
            {
                return false;
            }

            return mailItem.Delete();
        }

        public bool DisplayMessage(string entryId)
        {
            var mailItem = OutlookApplication.Session.GetMailItemFromId(entryId);
            if (mailItem == null)
            {
                return false;
            }

            // false asks for a non-modal inspector window, so the call returns without waiting for
            // the user.
            return mailItem.Display(false);
        }

        /// <summary>
        /// The new state is the inverse of message.IsUnread, the caller's copy, not of the stored
        /// item's flag. After saving, the item's state is written back into message, which must be
        /// an OutlookMailMessage or the cast throws InvalidCastException.
        /// </summary>
        public bool ToggleReadState(IOutlookMailMessage message)
        {
            var mailItem = OutlookApplication.Session.GetMailItemFromId(message.EntryId);
            if (mailItem == null)
            {
                return false;
            }

            mailItem.IsUnread = !message.IsUnread;
            mailItem.Save(true);

            ((OutlookMailMessage)message).IsUnread = mailItem.IsUnread;

            return true;
        }

        /// <summary>
        /// false means either the message is already read or its item was not found.
        /// </summary>
        public bool MarkAsReadState(IOutlookMailMessage message)
        {
            if (!message.IsUnread)
            {
                return false;
            }

            return ToggleReadState(message);
        }

        /// <summary>
        /// false means either the message is already read-state unread or its item was not found.
        /// </summary>
        public bool UnmarkAsReadState(IOutlookMailMessage message)
        {
            if (message.IsUnread)
            {
                return false;
            }

            return ToggleReadState(message);
        }

        /// <summary>
        /// Builds one root node for each of four default folders that exists and is visible. An
        /// invisible default folder is left out with all its subfolders, and every default folder
        /// is released after its subtree is built.
        /// </summary>
        public IList<OutlookFolderNode> GetFolderTree()
        {
            List<OutlookFolderNode> folderRoot = new List<OutlookFolderNode>();
            INameSpace nameSpace = OutlookApplication.Session;

            OlDefaultFolders[] offs = new OlDefaultFolders[]
            {
                OlDefaultFolders.OlFolderInbox,
                OlDefaultFolders.OlFolderOutbox,
                OlDefaultFolders.OlFolderJunk,
                OlDefaultFolders.OlFolderSentMail
            };

            foreach (var blockItem in offs)
            {
                var rootFolder = nameSpace.GetDefaultFolder(blockItem);

                if (rootFolder != null && rootFolder.IsVisible)
                {
                    var root = new OutlookFolderNode()
                    {
                        Id = rootFolder.EntryId,
                        Name = rootFolder.Name
                    };

                    folderRoot.Add(root);

                    FillFolderTree(root, rootFolder.Folders);
                }

                if (rootFolder != null)
                {
                    rootFolder.ReleaseComObject();
                }
            }

            return folderRoot;
        }

        /// <summary>
        /// Only OnlyUnread is read from mailReadOptions. The first match from Find is added, then
        /// FindNext adds more until maxCount. Only NullReferenceException is caught; it is logged
        /// and the items collected so far are returned.
        /// </summary>
        public IList<IOutlookMailMessage> FindEmailFromFolder(DateTime? fromDateTime, DateTime? toDateTime, IFolder folder, MailReadOption mailReadOptions, int maxCount = 20)
        {
            var emailList = new List<IOutlookMailMessage>();

            try
            {
                var onlyUnread = (mailReadOptions & MailReadOption.OnlyUnread) == MailReadOption.OnlyUnread;

                // Sample filter string '07/22/2018 09:30 AM'
                // ref: https://docs.microsoft.com/en-us/office/client-developer/outlook/pia/typical-table-filter-strings
                CultureInfo culture = base.OutlookCultureInfo;

                // Without fromDateTime the filter has only an upper bound, so the one-argument
                // format call below must be used for it.
                var filterTemplate = fromDateTime == null ? "[ReceivedTime] <= '{0:g}'" : "[ReceivedTime] >= '{0:g}' AND [ReceivedTime] <= '{1:g}'";

                if (onlyUnread)
                {
                    filterTemplate += " AND [UnRead] = true";
                }

                // A missing upper bound means today. A bound at exactly midnight is stretched to
                // 23:59:59 of that day, so a date-only bound covers the whole day. The 'g' format
                // writes no seconds, so that bound prints as 23:59 in the culture's short time
                // pattern.
                if (toDateTime == null)
                {
                    toDateTime = DateTime.Today;
                }

                if (toDateTime.Value.TimeOfDay == TimeSpan.Zero)
                {
                    toDateTime = toDateTime + (TimeSpan.FromDays(1) + TimeSpan.FromSeconds(-1));
                }

                var filter = fromDateTime == null ?
                    string.Format(culture, filterTemplate, toDateTime) :
                    string.Format(culture, filterTemplate, fromDateTime, toDateTime);

                Log.Info($"OutlookMailManager.FindEmailFromFolder() folderName=\"{folder.Name}\" filter=\"{filter}\"");

                // Sorting newest-first before Find makes the first match and each FindNext step
                // run from the most recent item downward.
                folder.Items.Sort("[ReceivedTime]", ListSortDirection.Descending);

                // Each result is disposed after conversion; a match that is not a mail item, such
                // as a meeting request, is skipped but still disposed.
                using (var item = (IDisposable)folder.Items.Find(filter))
                {
                    if (item is IMailItem mailItemX)
                    {
                        emailList.Add(OutlookConverter.ConvertToDramevioMailItem(mailItemX, false));
                    }
                }

                // The check keeps FindNext from adding past maxCount when the single Find result
                // already reaches it.
                if (emailList.Count < maxCount)
                {
                    FillFindNextEmailFromFolder(emailList, folder, maxCount);
                }

                if (emailList.Count == 0)
                {
                    Log.Warning("OutlookMailManager.FindEmailFromFolder() No emails found!");
                }
            }
            catch (NullReferenceException exc)
            {
                Log.Exception(exc);
            }

            return emailList;
        }

        /// <summary>
        /// No Find is made here; FillFindNextEmailFromFolder calls only FindNext, so results come
        /// from a search already started with Find on this folder's items.
        /// </summary>
        public IList<IOutlookMailMessage> FindNextEmailFromFolder(IFolder folder, MailReadOption mailReadOptions, int maxCount = 10)
        {
            var emailList = new List<IOutlookMailMessage>();

            FillFindNextEmailFromFolder(emailList, folder, maxCount);

            return emailList;
        }

        public IList<IOutlookMailMessage> ReadLatestEmailFromFolder(int count, MailReadOption mailReadOptions, string folderEntryId = null)
        {
            // The folder is chosen in this order: the given entry id, else the current account's
            // delivery store inbox, else the session's default inbox.
            var folder = folderEntryId != null ?
                OutlookApplication.Session.GetFolderFromId(folderEntryId) :
                (
                Manager.OutlookCurrentAccount != null ?
                Manager.OutlookCurrentAccount.DeliveryStore.GetDefaultFolder(OlDefaultFolders.OlFolderInbox) :
                OutlookApplication.Session.GetDefaultFolder(OlDefaultFolders.OlFolderInbox)
                );

            if (folder == null)
            {
                return new List<IOutlookMailMessage>();
            }

            // sorting check is stll needed for folder
            folder.Items.Sort("[ReceivedTime]", ListSortDirection.Descending);

            // HasFlag tests each bit, so both options can be set together.
            var onlyUnread = mailReadOptions.HasFlag(MailReadOption.OnlyUnread);
            var includeMailItem = mailReadOptions.HasFlag(MailReadOption.IncludeOutlookMailItem);

            // OfType comes before Take, so non-mail items do not use up the count. Take comes
            // before Where, so with OnlyUnread the result can be shorter than count. If two of the
            // five newest mails are unread and count is 5, two messages are returned.
            return folder.Items
                .OfType<IMailItem>()
                .Take(count) // best not to make the filter overengineered, otherwise will never select 'Take' items (unread). e.g. if inbox contains 100 items, but the 5 most recent one is readed, would never select 5 because only check the 'Take'
                .Where(i => (!onlyUnread || i.IsUnread))
                .Select(i => OutlookConverter.ConvertToDramevioMailItem(i, includeMailItem))
                .ToList();
        }

        /// <summary>
        /// Opens a non-modal forward window and returns Display's result; nothing is sent.
        /// </summary>
        public bool ForwardEmail(string entryId)
        {
            IMailItem mailItem = OutlookApplication.Session.GetMailItemFromId(entryId);
            if (mailItem == null)
            {
                return false;
            }

            return mailItem.Forward().Display(false);
        }

        public bool ReplyEmail(string entryId)
        {
            IMailItem mailItem = OutlookApplication.Session.GetMailItemFromId(entryId);
            if (mailItem == null)
            {
                return false;
            }

            return mailItem.Reply().Display(false);
        }

        public bool ReplyEmailToAll(string entryId)
        {
            IMailItem mailItem = OutlookApplication.Session.GetMailItemFromId(entryId);
            if (mailItem == null)
            {
                return false;
            }

            return mailItem.ReplyAll().Display(false);
        }

        /// <summary>
        /// Steps run in order: sender account, priority, subject, body, recipients, read receipt,
        /// attachments, then display or send. Returning early inside the using block still disposes
        /// the new item. Only exceptions set ErrorMessage; other false returns leave it unchanged.
        /// </summary>
        public bool SendEmail(IOutlookMailMessage message, bool displayOnly = false, string sentTag = null)
        {
            try
            {
                using (var mailItem = OutlookApplication.CreateMailItem())
                {
                    // A sender address with no matching account stops the send before anything
                    // else is set.
                    if (!AssignSenderAccount(message, mailItem))
                    {
                        return false;
                    }

                    mailItem.Priority = message.Priority;
                    mailItem.Subject = message.Subject;

                    AssignEmailBody(message, mailItem);

                    foreach (var recipient in message.Recipients)
                    {
                        // The first invalid address aborts the whole send; recipients added before
                        // it are discarded with the unsent item.
                        if (!recipient.EmailAddress.IsEmail())
                        {
                            Log.Info($"SendEmail()\r\nInvalid email recipient: '{recipient.EmailAddress}'");
                            return false;
                        }

                        var recip = mailItem.Recipients.Add(recipient.DisplayName, recipient.EmailAddress);
                        recip.MailItemType = OutlookConverter.ToMailRecipientType(recipient.MailRecipientType);
                        // Resolve matches the added recipient against the address book; its
                        // outcome is not checked here.
                        recip.Resolve();
                    }

                    // The flag is only written when true, so a false value leaves the item's
                    // default.
                    if (message.ReadReceiptRequested)
                    {
                        mailItem.ReadReceiptRequested = message.ReadReceiptRequested;
                    }

                    foreach (var attachment in message.Attachments)
                    {
                        // An attachment with a ContentId uses the overload that also takes the id,
                        // so an HTML body can refer to it inline.
                        if (string.IsNullOrWhiteSpace(attachment.ContentId))
                        {
                            mailItem.Attachments.AddFileAttachment(attachment.FilePath);
                        }
                        else
                        {
                            mailItem.Attachments.AddFileAttachment(attachment.FilePath, attachment.ContentId);
                        }
                    }

                    // Display-only shows the composed item without sending it and without setting
                    // SentTag.
                    if (displayOnly)
                    {
                        mailItem.Display(false);
                        return true;
                    }

                    // The tag is saved before Send so it is stored on the item.
                    if (sentTag != null)
                    {
                        mailItem.SentTag = sentTag;
                        mailItem.Save(false);
                    }

                    mailItem.Send();
                }
            }
            catch (Exception e)
            {
                Log.Exception(e);
                _errorMessage = e.Message;
                return false;
            }

            return true;
        }

        #endregion Methods

        #region Utility Methods

        /// <summary>
        /// Both formats take the text from message.HtmlBody. Any other BodyFormat leaves the new
        /// item's body and format as created.
        /// </summary>
        private void AssignEmailBody(IOutlookMailMessage message, IMailItem mailItem)
        {
            if (message.BodyFormat == EmailBodyFormat.Html)
            {
                mailItem.HtmlBody = message.HtmlBody;
                mailItem.BodyFormat = OlBodyFormat.OlFormatHtml;
            }
            else if (message.BodyFormat == EmailBodyFormat.PlainText)
            {
                mailItem.Body = message.HtmlBody;
                mailItem.BodyFormat = OlBodyFormat.OlFormatPlain;
            }
        }

        /// <summary>
        /// The sender comes from the message, else from the add-in credential. With neither, it
        /// returns true and leaves SendUsingAccount unset. An address with no matching session
        /// account logs a warning and returns false.
        /// </summary>
        private bool AssignSenderAccount(IOutlookMailMessage message, IMailItem mailItem)
        {
            string senderEmailAddress = message.SenderEmailAddress ?? Manager.OutlookAddinCredential?.MailAccountAddress;
            if (string.IsNullOrWhiteSpace(senderEmailAddress))
            {
                return true;
            }

            var account = OutlookApplication.Session.GetAccount(senderEmailAddress);
            if (account == null)
            {
                Log.Warning($"SendersEmailAddress '{senderEmailAddress}' not found");
                return false;
            }

            mailItem.SendUsingAccount = account;
            return true;
        }

        /// <summary>
        /// Calls FindNext until it returns null or the list reaches maxCount. Non-mail results are
        /// disposed without being counted. The limit is checked only after an add, so with maxCount
        /// 0 one mail is still added before the loop stops.
        /// </summary>
        private void FillFindNextEmailFromFolder(IList<IOutlookMailMessage> emailList, IFolder folder, int maxCount)
        {
            IDisposable item;

            do
            {
                using (item = (IDisposable)folder.Items.FindNext())
                {
                    if (item is IMailItem mailItemX)
                    {
                        emailList.Add(OutlookConverter.ConvertToDramevioMailItem(mailItemX, false));

                        if (emailList.Count >= maxCount)
                        {
                            // Leaving the using block through break still disposes the item; the
                            // while test afterwards only compares the reference with null.
                            break;
                        }
                    }
                }
            }
            while (item != null);
        }

        /// <summary>
        /// Recursive depth-first walk: each visible folder becomes a child node linked both by
        /// ParentId and by the ParentFolder reference. An invisible folder is skipped with its
        /// whole subtree, and every folder is released after its subtree is built.
        /// </summary>
        private void FillFolderTree(OutlookFolderNode myFolder, IFolders folders)
        {
            foreach (IFolder folder in folders)
            {
                if (folder.IsVisible)
                {
                    OutlookFolderNode check = new OutlookFolderNode()
                    {
                        Id = folder.EntryId,
                        Name = folder.Name,
                        ParentId = myFolder.Id,
                        ParentFolder = myFolder
                    };

                    myFolder.Add(check);

                    FillFolderTree(check, folder.Folders);
                }

                folder.ReleaseComObject();
            }
        }

        /// <summary>
        /// Adds visible subfolders in name order, depth-first, each with its parent's entry id and
        /// unread count. It releases every subfolder, the folders collection and finally the folder
        /// passed in, so callers must not use that folder afterwards.
        /// </summary>
        private void EnumerateFolders(IFolder folder, IList<OutlookEmailFolder> folderList)
        {
            var folders = folder.Folders;

            if (folders.Count > 0)
            {
                foreach (IFolder subFolder in folders.OrderBy(i => i.Name))
                {
                    if (subFolder.IsVisible)
                    {
                        folderList.Add(new OutlookEmailFolder()
                        {
                            EntryId = subFolder.EntryId,
                            Name = subFolder.Name,
                            ParentEntryId = folder.EntryId,
                            UnReadItemCount = subFolder.UnReadItemCount
                        });

                        EnumerateFolders(subFolder, folderList);
                    }

                    subFolder.ReleaseComObject();
                }
            }

            folders.ReleaseComObject();
            folder.ReleaseComObject();
        }

        /// <summary>
        /// Four default folders are listed with their subtrees. The entry id of every default
        /// folder the store returns is recorded, so later passes exclude it. Then the root's direct
        /// visible mail folders that are not default folders are added by name with their subtrees.
        /// A default Calendar is thus neither listed nor repeated as a custom folder.
        /// </summary>
        private void EnumerateSpecialAndCustomFolders(IFolder rootFolder, IStore store, IList<OutlookEmailFolder> folderList)
        {
            var defaultFolderList = new List<OlDefaultFolders>
            {
                OlDefaultFolders.OlFolderInbox,
                OlDefaultFolders.OlFolderSentMail,
                OlDefaultFolders.OlFolderDeletedItems,
                OlDefaultFolders.OlFolderJunk
            };

            var specialFolderIds = new List<string>();

            // Union keeps the first list's order and drops repeats from the full enum, so the four
            // listed types are visited first and each type only once.
            foreach (var folderType in defaultFolderList.Union((OlDefaultFolders[])Enum.GetValues(typeof(OlDefaultFolders))).ToList())
            {
                using (var specialFolder = store.GetDefaultFolder(folderType))
                {
                    // A store without a folder of this type gives null, which is skipped.
                    if (specialFolder != null)
                    {
                        specialFolderIds.Add(specialFolder.EntryId);

                        if (defaultFolderList.Contains(folderType))
                        {
                            folderList.Add(new OutlookEmailFolder
                            {
                                FolderType = folderType,
                                EntryId = specialFolder.EntryId,
                                Name = specialFolder.Name,
                                ParentEntryId = rootFolder.EntryId,
                                UnReadItemCount = specialFolder.UnReadItemCount
                            });

                            EnumerateFolders(specialFolder, folderList);
                        }
                    }
                }
            }

            var folders = rootFolder.Folders;

            if (folders.Count > 0)
            {
                foreach (IFolder folder in folders.OrderBy(i => i.Name))
                {
                    // Only folders whose default item type is mail are listed here, so folders
                    // that hold other item types are left out.
                    if (folder.DefaultItemType == OlItemType.OlMailItem && folder.IsVisible && !specialFolderIds.Contains(folder.EntryId))
                    {
                        folderList.Add(new OutlookEmailFolder()
                        {
                            EntryId = folder.EntryId,
                            Name = folder.Name,
                            ParentEntryId = rootFolder.EntryId,
                            UnReadItemCount = folder.UnReadItemCount
                        });

                        EnumerateFolders(folder, folderList);
                    }

                    folder.ReleaseComObject();
                }
            }

            folders.ReleaseComObject();
        }

        #endregion Utility Methods
    }
}
