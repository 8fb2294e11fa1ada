/*
 * Holds mail-related office settings as a data contract object whose setters report changes
 * through OnChanged from the base class. The four boolean properties and the bulk-send category
 * string skip notification when the assigned value equals the stored one, while the two size
 * limits notify on every assignment. There is no constructor, so a new instance starts with every
 * flag false, both limits at 0 and the category null.
 */
namespace Ixledor.Dramevio.BusinessObjects.GlobalSettings
{
    using System.Runtime.Serialization;
    using Ixledor.Common.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings;

    /// <summary>
    /// Global Setting Office
    /// </summary>
    [DataContract]
    public class GlobalSettingOffice : BasePropertyChangedObject, IGlobalSettingOffice
    {
        string _outlookCategoryForBulkSendOperations;
        /// <summary>
        /// The warning threshold and the hard limit are independent doubles, and nothing here
        /// checks that one stays below the other or that either is positive.
        /// </summary>
        double _warnOnEmailSizeSendLimitOf;
        double _emailSizeSendLimit;
        bool _allowUsersToOverrideEmailAttachmentOptions;
        bool _autoAddCommentToAttachedEmails;
        bool _autoAttachKnownSentEmailToRecords;
        bool _autoAttachKnownReceivedEmailToRecords;

        /// <summary>
        /// Auto Attach Known Received Email Records
        /// </summary>
        [DataMember(Name = "AutoAttachKnownReceivedEmailToRecords")]
        public bool AutoAttachKnownReceivedEmailToRecords
        {
            get { return _autoAttachKnownReceivedEmailToRecords; }
            set
            {
                // Returning early on an unchanged flag keeps a repeated true or false assignment
                // from raising OnChanged.
                if (_autoAttachKnownReceivedEmailToRecords == value)
                {
                    return;
                }

                _autoAttachKnownReceivedEmailToRecords = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Auto Attach Known Sent Email Records
        /// </summary>
        [DataMember(Name = "AutoAttachKnownSentEmailToRecords")]
        public bool AutoAttachKnownSentEmailToRecords
        {
            get { return _autoAttachKnownSentEmailToRecords; }
            set
            {
                if (_autoAttachKnownSentEmailToRecords == value)
                {
                    return;
                }

                _autoAttachKnownSentEmailToRecords = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Auto Add Comment To Attached Emails
        /// </summary>
        [DataMember(Name = "AutoAddCommentToAttachedEmails")]
        public bool AutoAddCommentToAttachedEmails
        {
            get { return _autoAddCommentToAttachedEmails; }
            set
            {
                if (_autoAddCommentToAttachedEmails == value)
                {
                    return;
                }

                _autoAddCommentToAttachedEmails = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Allow User To Override Email Attachment Options
        /// </summary>
        [DataMember(Name = "AllowUsersToOverrideEmailAttachmentOptions")]
        public bool AllowUsersToOverrideEmailAttachmentOptions
        {
            get { return _allowUsersToOverrideEmailAttachmentOptions; }
            set
            {
                if (_allowUsersToOverrideEmailAttachmentOptions == value)
                {
                    return;
                }

                _allowUsersToOverrideEmailAttachmentOptions = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Email Size Send Limit
        /// </summary>
        [DataMember(Name = "EmailSizeSendLimit")]
        public double EmailSizeSendLimit
        {
            get { return _emailSizeSendLimit; }
            set
            {
                // Unlike most setters here, this one has no equality check, so writing 10 over an
                // existing 10 still calls OnChanged.
                _emailSizeSendLimit = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Warn On Email Size Send Limit Of
        /// </summary>
        [DataMember(Name = "WarnOnEmailSizeSendLimitOf")]
        public double WarnOnEmailSizeSendLimitOf
        {
            get { return _warnOnEmailSizeSendLimitOf; }
            set
            {
                // As with EmailSizeSendLimit, every assignment notifies, including one that leaves
                // the value as it was.
                _warnOnEmailSizeSendLimitOf = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets the outlook category for bulk send operations.
        /// </summary>
        /// <value>
        /// The outlook category for bulk send operations.
        /// </value>
        [DataMember(Name = "OutlookCategoryForBulkSendOperations")]
        public string OutlookCategoryForBulkSendOperations
        {
            get { return _outlookCategoryForBulkSendOperations; }
            set
            {
                // String == compares contents ordinally, so setting "Bulk" over "bulk" stores the
                // new value and notifies, while null over null returns here.
                if (_outlookCategoryForBulkSendOperations == value)
                {
                    return;
                }

                _outlookCategoryForBulkSendOperations = value;
                // OnChanged runs after the field is stored, so a handler that reads
                // OutlookCategoryForBulkSendOperations sees the new value.
                OnChanged();
            }
        }
    }
}
