/*
 * Defines the sendable email message and its attachment entries as data contracts. EmailMessage
 * adds to the base message a list of EmailAttachment items, an EntryId, a sent flag and a count of
 * send attempts, with MaxSentTry as a shared constant of 3.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessObjects.Email
{
    [DataContractAttribute]
    public class EmailAttachment
    {
        [DataMemberAttribute(Name = "ContentId")]
        public string ContentId{ get; set; }

        [DataMemberAttribute(Name = "FilePath")]
        public string FilePath { get; set; }

        [DataMemberAttribute(Name = "IsSourceFileDeletedAfterProcess")]
        public bool IsSourceFileDeletedAfterProcess { get; set; }

        [DataMemberAttribute(Name = "OriginalFilePath")]
        public string OriginalFilePath { get; set; }
    }

    [DataContractAttribute]
    public class EmailMessage : BaseEmailMessage
    { 
        #region Constructor
        public EmailMessage()
        {
            Attachments = new List<EmailAttachment>();
        }
        /// <summary>
        /// Copies only base members. An EmailMessage passed in still yields an empty Attachments
        /// list and default EntryId, IsSent and SentTry.
        /// </summary>
        public EmailMessage(BaseEmailMessage item) : base(item)
        {
            Attachments = new List<EmailAttachment>();
        }
        #endregion

        #region Constants
        public const int MaxSentTry = 3;
        #endregion

        #region Properties
        
        /// <summary>
        /// Privately settable, so callers fill the list in place while serializers can restore it.
        /// </summary>
        [DataMemberAttribute(Name = "Attachments")]
        public List<EmailAttachment> Attachments { get; private set; }

        [DataMemberAttribute(Name = "EntryId")]
        public string EntryId { get; set; }

        [DataMemberAttribute(Name = "IsSent")]
        public bool IsSent { get; set; }

        [DataMemberAttribute(Name = "SentTry")]
        public int SentTry { get; set; }
        
        #endregion
        /// <summary>
        /// True only for a non-null, non-empty list. The null check matters because
        /// DataContractSerializer does not run constructors, so a message read without Attachments
        /// has a null list.
        /// </summary>
        public bool ShouldSerializeAttachments()
        {
            return Attachments != null && Attachments.Any();
        }
    }
}
