using System;
using System.Collections.Generic;

using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Enums.Email;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessObjects;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

#region Using Directives


#endregion

namespace Ixledor.Integrations.Microsoft.Outlook.BusinessObjects
{
    /// <summary>
    /// Represents an Outlook email message.
    /// </summary>
    public class OutlookMailMessage : BaseOutlookObject, IOutlookMailMessage
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="OutlookMailMessage"/> class.
        /// </summary>
        public OutlookMailMessage()
        {
            // Defaults to Normal so a new message has a defined priority before any value is
            // copied in.
            this.Priority = Priority.Normal;
            // Recipients starts as an empty list so the AddRecipient methods never meet a null
            // collection.
            this.Recipients = new List<IOutlookRecipient>();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets a file name under which the message can be saved.
        /// </summary>
        /// <value>The friendly file <see cref="string"/>.</value>
        public string FriendlyFileName
        {
            get
            {
                // A missing subject is replaced by a new GUID, so each read of this property
                // returns a different name for such messages. The name, with the ".msg" extension,
                // is passed with a limit of 115 for trimming along with invalid-character removal.
                return FileIoHelper.RemoveInvalidCharactersFromName(
                        (string.IsNullOrEmpty(Subject) ? Guid.NewGuid().ToString() : Subject) + ".msg",
                        115);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this message is high priority.
        /// </summary>
        /// <value> <c>true</c> if this instance is high priority; otherwise, <c>false</c>. </value>
        public bool IsHighPriority
        {
            get
            {
                // Only High counts; every other priority, Normal included, gives false.
                return this.Priority == Priority.High;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this message is read.
        /// </summary>
        /// <value> <c>true</c> if this instance is read; otherwise, <c>false</c>. </value>
        public bool IsRead
        {
            get
            {
                // Derived from IsUnread, so the two values are always opposite.
                return !this.IsUnread;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this message is unread.
        /// </summary>
        /// <value> <c>true</c> if this instance is unread; otherwise, <c>false</c>. </value>
        public bool IsUnread { get; internal set; }

        /// <summary>
        /// Gets or sets the Outlook mail item.
        /// </summary>
        /// <value> The Outlook mail item. </value>
        public IMailItem OutlookMailItem { get; internal set; }

        /// <summary>
        /// Gets or sets a <see cref="Priority"/>
        /// value indicating the priority of this message.
        /// </summary>
        /// <value> The priority. </value>
        public Priority Priority { get; set; }

        /// <summary>
        /// Gets a value indicating whether [read receipt requested].
        /// </summary>
        /// <value><c>true</c> if [read receipt requested]; otherwise, <c>false</c>.</value>
        public bool ReadReceiptRequested { get; internal set; }

        /// <summary>
        /// Gets or sets the received date time.
        /// </summary>
        /// <value>The received date time.</value>
        public DateTime ReceivedDateTime { get; set; }

        /// <summary>
        /// Gets the list of the message's recipients.
        /// </summary>
        /// <value> The recipients. </value>
        public IList<IOutlookRecipient> Recipients { get; set; }

        /// <summary>
        ///   Gets the sender email address.
        /// </summary>
        /// <value> The email address. </value>
        public string SenderEmailAddress { get; set; }

        /// <summary>
        ///   Gets the sender name.
        /// </summary>
        /// <value> The full name of the sender. </value>
        public string SenderName { get; internal set; }

        /// <summary>
        ///   Gets the date of the message was sent.
        /// </summary>
        /// <value> The sent date time. </value>
        public DateTime SentOn { get; internal set; }

        /// <summary>
        /// Gets if the message had forwarded.
        /// </summary>
        /// <value><c>true</c> if forwarded; otherwise, <c>false</c>.</value>
        public bool IsForwarded { get; internal set; }

        /// <summary>
        /// Gets if the message was replied.
        /// </summary>
        /// <value><c>true</c> if replied; otherwise, <c>false</c>.</value>
        public bool IsReplied { get; internal set; }

        /// <summary>
        /// Gets the set of recipients names in BCC.
        /// </summary>
        /// <value>The recipient names BCC.</value>
        public string RecipientNamesBcc { get; internal set; }

        /// <summary>
        /// Gets the set of recipients names in CC.
        /// </summary>
        /// <value>The recipient names CC.</value>
        public string RecipientNamesCc { get; internal set; }

        /// <summary>
        /// Gets the set of recipients names in To.
        /// </summary>
        /// <value>The recipient names to.</value>
        public string RecipientNamesTo { get; internal set; }

        /// <summary>
        /// Gets a value indicating whether [has recipient names BCC].
        /// </summary>
        /// <value><c>true</c> if [has recipient names BCC]; otherwise, <c>false</c>.</value>
        public bool HasRecipientNamesBcc
        {
            get
            {
                // Null and empty both mean no Bcc names.
                return !string.IsNullOrEmpty(this.RecipientNamesBcc);
            }
        }

        /// <summary>
        /// Gets a value indicating whether [has recipient names cc].
        /// </summary>
        /// <value><c>true</c> if [has recipient names cc]; otherwise, <c>false</c>.</value>
        public bool HasRecipientNamesCc
        {
            get
            {
                // Null and empty both mean no Cc names.
                return !string.IsNullOrEmpty(this.RecipientNamesCc);
            }
        }

        /// <summary>
        /// Gets a value indicating whether [has recipient names to].
        /// </summary>
        /// <value><c>true</c> if [has recipient names to]; otherwise, <c>false</c>.</value>
        public bool HasRecipientNamesTo
        {
            get
            {
                // Null and empty both mean no To names.
                return !string.IsNullOrEmpty(this.RecipientNamesTo);
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Adds the recipient.
        /// </summary>
        /// <param name="emailAddress">The email address.</param>
        /// <param name="mailRecipientType">Type of the mail recipient.</param>
        public void AddRecipient(string emailAddress, EmailRecipientType mailRecipientType = EmailRecipientType.To)
        {
            // Without a display name the recipient's DisplayName stays null.
            this.Recipients.Add(new OutlookRecipient(emailAddress, mailRecipientType));
        }

        /// <summary>
        /// Adds the recipient.
        /// </summary>
        /// <param name="displayName">The display name.</param>
        /// <param name="emailAddress">The email address.</param>
        /// <param name="mailRecipientType">Type of the mail recipient.</param>
        public void AddRecipient(string displayName, string emailAddress, EmailRecipientType mailRecipientType = EmailRecipientType.To)
        {
            // The address is not checked here; an empty one is kept, though the converters skip
            // such entries.
            this.Recipients.Add(new OutlookRecipient(displayName, emailAddress, mailRecipientType));
        }

    #endregion
    }
}
