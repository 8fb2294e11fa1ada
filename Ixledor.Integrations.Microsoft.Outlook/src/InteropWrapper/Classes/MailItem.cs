/*
 * Wraps an Outlook mail COM object, passing most properties straight through and converting enums
 * to and from integers. Its main logic is two content fingerprints: MessageMd5 hashes the UTC sent
 * day, sender, recipients, subject and both bodies once the item is sent, and OldMessageMd5 uses
 * an earlier formula. Reply, ReplyAll and Forward wrap the new COM items in further MailItem
 * instances that share the same application.
 */
using System;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure.Cryptography;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    public class MailItem : BaseExtendedEntryItem, IMailItem
    {
        /// <summary>
        /// Stays null while the item is unsent, so the hash is computed on a later read once the
        /// item has been sent.
        /// </summary>
        private string _messageMd5;

        private string _oldMessageMd5;

        public MailItem(object comObject, IApplication application)
            : base(comObject, application)
        {
        }

        public OlBodyFormat BodyFormat
        {
            get => (OlBodyFormat) ComObject.BodyFormat;
            set => ComObject.BodyFormat = (int) value;
        }

        public string HtmlBody
        {
            get => ComObject.HTMLBody;
            set => ComObject.HTMLBody = value;
        }

        public long InternetCodepage
        {
            get => ComObject.InternetCodepage;
            set => ComObject.InternetCodepage = value;
        }

        public override string MessageMd5
        {
            get
            {
                // After the first value is stored, later edits to the body or recipients do not
                // change the returned hash.
                if (_messageMd5 == null)
                {
                    if (!Sent)
                    {
                        return string.Empty;
                    }

                    // Apostrophes are removed from the joined recipient lists, so "O'Neil; Ann"
                    // becomes "ONeil; Ann". Recipient strings that differ only by apostrophes give
                    // the same hash.
                    string to = $"{RecipientNamesTo}|{RecipientNamesCc}|{RecipientNamesBcc}".Replace("'", "");
                    // Only the UTC calendar day of SentOn is used, so neither the time of day nor
                    // the local time zone changes the hash.
                    var hashSource = $"{SentOn.ToUniversalTime():yyyyMMdd}|{SenderEmailAddress}|{to}|{Subject}|{Body}|{HtmlBody}";
                    _messageMd5 = HashHelper.CreateMd5(hashSource).ToHexadecimalString(false);
                }

                return _messageMd5;
            }
        }

        [Obsolete]
        public override string OldMessageMd5 => _oldMessageMd5 ?? (_oldMessageMd5 = GetMessageMd5Old());

        private string GetMessageMd5Old()
        {
            if (!Sent) return null;
            // Unlike MessageMd5, this uses SentOn in local time with the "G" format of the current
            // culture, and it keeps apostrophes in recipient names.
            return HashHelper.CreateMd5(
                    $"{SentOn:G}|{SenderEmailAddress}|{RecipientNamesTo}|{RecipientNamesCc}|{RecipientNamesBcc}|{Subject}|{Body}|{HtmlBody}")
                .ToHexadecimalString(false);
        }

        public Priority Priority
        {
            // Plain numeric cast, so each Priority member matches the Importance value with the
            // same number.
            get => (Priority) ComObject.Importance;
            set => ComObject.Importance = (int) value;
        }

        public bool ReadReceiptRequested
        {
            get => ComObject.ReadReceiptRequested;
            set => ComObject.ReadReceiptRequested = value;
        }

        public string ReceivedByEntryId
        {
            get => ComObject.ReceivedByEntryID;
        }

        public string ReceivedByName
        {
            get => ComObject.ReceivedByName;
        }

        public string ReceivedOnBehalfOfEntryId
        {
            get => ComObject.ReceivedOnBehalfOfEntryId;
        }

        public string ReceivedOnBehalfOfName
        {
            get => ComObject.ReceivedOnBehalfOfName;
        }

        public string RecipientNamesBcc
        {
            get => ComObject.BCC;
        }

        public string RecipientNamesCc
        {
            get => ComObject.CC;
        }

        public string RecipientNamesTo
        {
            get => ComObject.TO;
        }

        public bool IsEmbeddedContent(string contentId)
        {
            if (string.IsNullOrEmpty(contentId))
            {
                return false;
            }

            // A null or empty id, or a missing HTML body, gives false. Otherwise any occurrence of
            // the id text anywhere in the HTML counts.
            return HtmlBody?.Contains(contentId) ?? false;
        }

        public void ClearConversationIndex()
        {            
            ComObject.ClearConversationIndex();
        }

        public void ClearTaskFlag()
        {
            ComObject.ClearTaskFlag();
        }

        public IMailItem Forward()
        {
            // A null COM result is returned as null instead of a wrapper. Otherwise the new item
            // shares this item's Application.
            var forwardItem = ComObject.Forward();
            if (forwardItem == null)
            {
                return null;
            }
            
            return new MailItem(forwardItem, this.Application);
        }

        public IMailItem Reply()
        {
            var replyItem = ComObject.Reply();
            if (replyItem == null)
            {
                return null;
            }

            return new MailItem(replyItem, this.Application);
        }

        public IMailItem ReplyAll()
        {
            var replyItem = ComObject.ReplyAll();
            if (replyItem == null)
            {
                return null;
            }

            return new MailItem(replyItem, this.Application);
        }
    }
}
