/*
 * Carries the fields of an outgoing email as a data contract: body and subject text, sender,
 * recipients, priority, the record it is linked to, and flags such as AttachToRecord,
 * AllowBodyInComment and IsBulkEmail. The default constructor gives an empty Html message with an
 * empty recipient set. The copy constructor builds one message from another, so a derived type can
 * be created from any base message. CheckIfAssociatedToSpecialEmailTemplate reads only the
 * association pair and reports whether the linked table is one of a fixed set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessObjects.Email
{
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Common.Lib.Enums.Email;
    using Ixledor.Dramevio.Lib.Common;

    [DataContractAttribute]
    public abstract class BaseEmailMessage
    {
        /// <summary>
        /// Only four members get defaults here. AdditionalDocumentLinks, PostingHistoryIdList,
        /// CommentText and SendersEmailAddress stay null, and Priority and MessageType hold their
        /// enums' zero value.
        /// </summary>
        protected BaseEmailMessage()
        {
            // Defaults
            Body = String.Empty;
            BodyFormat = EmailBodyFormat.Html;
            Recipients = new EmailRecipients();
            Subject = String.Empty;
        }
        /// <summary>
        /// Requires a non-null item, because its members are read without a check. The two list
        /// properties are assigned by reference, so the copy and the source share the same
        /// AdditionalDocumentLinks and PostingHistoryIdList instances, and a change to one shows in
        /// the other.
        /// </summary>
        protected BaseEmailMessage(BaseEmailMessage item)
        {
            AdditionalDocumentLinks = item.AdditionalDocumentLinks;
            AssociatedRecordId = item.AssociatedRecordId;
            AssociatedTableId = item.AssociatedTableId;
            AllowBodyInComment = item.AllowBodyInComment;
            AttachToRecord = item.AttachToRecord;
            Body = item.Body;
            BodyFormat = item.BodyFormat;
            CommentText = item.CommentText;
            HasBodyMergeFields = item.HasBodyMergeFields;
            HasSubjectMergeFields = item.HasSubjectMergeFields;
            IsBulkEmail = item.IsBulkEmail;
            MailshotActivityId = item.MailshotActivityId;
            MessageType = item.MessageType;
            PostingHistoryIdList = item.PostingHistoryIdList;
            Priority = item.Priority;
            SendersEmailAddress = item.SendersEmailAddress;
            Subject = item.Subject;

            // Unlike the lists above, Recipients gets a new EmailRecipients object built from the
            // source's, or an empty one when the source has none, so this constructor never leaves
            // Recipients null.
            Recipients = item.Recipients != null ? new EmailRecipients(item.Recipients) : new EmailRecipients();
        }

        #region Properties
        [DataMemberAttribute(Name = "AdditionalDocumentLinks")]
        public List<TableRecordId> AdditionalDocumentLinks { get; set; }
        [DataMemberAttribute(Name = "AssociatedRecordId")]
        public int? AssociatedRecordId { get; set; }
        
        [DataMemberAttribute(Name = "AssociatedTableId")]
        public DramevioTableId? AssociatedTableId { get; set; }

        [DataMemberAttribute(Name = "AllowBodyInComment")]
        public bool AllowBodyInComment { get; set; }

        [DataMemberAttribute(Name = "AttachToRecord")]
        public bool AttachToRecord { get; set; }

        [DataMemberAttribute(Name = "Body")]
        public string Body { get; set; }

        [DataMemberAttribute(Name = "BodyFormat")]
        public EmailBodyFormat BodyFormat { get; set; }

        [DataMemberAttribute(Name = "CommentText")]
        public string CommentText { get; set; }

        /// <summary>
        /// Not a data member, so DataContractSerializer leaves it false on a deserialized message;
        /// the same holds for HasSubjectMergeFields and the computed HasMergeFields.
        /// </summary>
        public bool HasBodyMergeFields { get; set; }

        public bool HasMergeFields
        {
            get
            {
                return (HasBodyMergeFields || HasSubjectMergeFields);
            }
        }

        public bool HasSubjectMergeFields { get; set; }

        [DataMemberAttribute(Name = "IsBulkEmail")]
        public bool IsBulkEmail { get; set; }

        [DataMemberAttribute(Name = "MailshotActivityId")]
        public int? MailshotActivityId { get; set; }

        [DataMemberAttribute(Name = "MessageType")]
        public DramevioEmailMessageType MessageType { get; set; }

        [DataMemberAttribute(Name = "PostingHistoryIdList")]
        public IList<int> PostingHistoryIdList { get; set; }

        [DataMemberAttribute(Name = "Priority")]
        public Priority Priority { get; set; }

        [DataMemberAttribute(Name = "Recipients")]
        public EmailRecipients Recipients { get; set; }

        [DataMemberAttribute(Name = "SendersEmailAddress")]
        public string SendersEmailAddress { get; set; }

        [DataMemberAttribute(Name = "Subject")]
        public string Subject { get; set; }

        #endregion

        #region Methods
        /// <summary>
        /// Needs both AssociatedRecordId and AssociatedTableId to be set; if either is null it
        /// returns false before the switch. Example: table Company with record 12 gives true,
        /// Company with a null record gives false, and any table outside the seven cases gives
        /// false.
        /// </summary>
        public bool CheckIfAssociatedToSpecialEmailTemplate()
        {
            // check needed due fact that for this table id users can select email recipients from various collections;
            // for all others user can select email recipients only from one defined  collection
            // 4 - Person
            // 6 - Company
            // 33 - Contract
            // 38 - User
            // 70 - Applicant
            // 215 - SharedInterview
            // 219 - Interview

            if ((!AssociatedRecordId.HasValue) || (!AssociatedTableId.HasValue))
                return false;

            switch (AssociatedTableId.Value)
            {
                case DramevioTableId.Person:
                case DramevioTableId.Company:
                case DramevioTableId.Contract:
                case DramevioTableId.User:
                case DramevioTableId.Applicant:
                case DramevioTableId.SharedInterview:
                case DramevioTableId.Interview:
                    return true;
            }

            return false;
        }
        #endregion
    }
}
