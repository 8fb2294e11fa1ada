/*
 * Data-contract named-pipe notification describing an email. It carries the sender, subject, entry
 * and folder ids, and the table records linked to the email.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.NamedPipes.BusinessObjects;
using Ixledor.Dramevio.Lib.NamedPipes;

namespace Ixledor.Dramevio.BusinessObjects.NamedPipes
{
    [DataContract]
    public class NewEmailIpcNotification : INewEmailIpcNotification
    {

        [DataMember(Name = "NotificationType")]
        public DramevioIpcNotificationType NotificationType { get; set; }

        [DataMember(Name = "SenderAddress")]
        public string SenderAddress { get; set; }

        [DataMember(Name = "SenderName")]
        public string SenderName { get; set; }

        [DataMember(Name = "Subject")]
        public string Subject { get; set; }

        [DataMember(Name = "EntryId")]
        public string EntryId { get; set; }

        [DataMember(Name = "FolderId")]
        public string FolderId { get; set; }

        [DataMember(Name = "AssociatedRecords")]
        public List<TableRecordId> AssociatedRecords { get; set; }

        /// <summary>
        /// Presets the type to NewEmail and starts with an empty record list, so new instances can
        /// be appended to at once. Data contract deserialization does not run constructors, so a
        /// deserialized instance holds only what the payload supplied.
        /// </summary>
        public NewEmailIpcNotification()
        {
            NotificationType = DramevioIpcNotificationType.NewEmail;
            AssociatedRecords = new List<TableRecordId>();
        }
    }

}
