/*
 * Holds the To, Cc and Bcc recipient lists of an email, which are serialized as a data contract
 * under the names To, Cc and Bcc in that order. The lists are observable collections, and both
 * constructors create fresh collections rather than sharing another instance's. A recipient is
 * judged valid by the IsEmail extension on its address. The Any checks scan a combined list, while
 * removal edits each list in place.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using Ixledor.Common.Lib.Extensions;
using System.Linq;
using Ixledor.Dramevio.Lib.Email;

namespace Ixledor.Dramevio.BusinessObjects.Email
{
    [DataContract]
    public class EmailRecipients
    {
        #region Constructors

        public EmailRecipients()
        {
            // All three lists start empty rather than null, so Any, AllRecipients and the
            // ShouldSerialize methods can read them straight away.
            BccRecipients = new ObservableCollection<DramevioEmailRecipient>();
            CcRecipients = new ObservableCollection<DramevioEmailRecipient>();
            ToRecipients = new ObservableCollection<DramevioEmailRecipient>();
        }
        
        public EmailRecipients(EmailRecipients item)
        {
            // The items are copied into new collections, so adding or removing in the copy leaves
            // the source lists unchanged; a null item throws here.
            BccRecipients = new ObservableCollection<DramevioEmailRecipient>(item.BccRecipients);
            CcRecipients = new ObservableCollection<DramevioEmailRecipient>(item.CcRecipients);
            ToRecipients = new ObservableCollection<DramevioEmailRecipient>(item.ToRecipients);
        }

        #endregion

        public IList<DramevioEmailRecipient> AllRecipients
        {
            get
            {
                // The list is built anew on every read in To, Cc, Bcc order. A recipient present
                // in two lists appears twice, and changes to the result do not reach the
                // underlying lists.
                var result = new List<DramevioEmailRecipient>();

                result.AddRange(ToRecipients);
                result.AddRange(CcRecipients);
                result.AddRange(BccRecipients);

                return result;
            }
        }

        public bool Any()
        {
            // The check short-circuits, so Cc and Bcc are looked at only when To is empty.
            return ToRecipients.Any() || CcRecipients.Any() || BccRecipients.Any();
        }

        [DataMember(Name = "Bcc", Order = 3)]
        public ObservableCollection<DramevioEmailRecipient> BccRecipients { get; set; }

        [DataMember(Name = "Cc", Order = 2)]
        public ObservableCollection<DramevioEmailRecipient> CcRecipients { get; set; }

        [DataMember(Name = "To", Order = 1)]
        public ObservableCollection<DramevioEmailRecipient> ToRecipients { get; set; }

        public void RemoveInvalidRecipients(ObservableCollection<DramevioEmailRecipient> recipients)
        {
            // The invalid recipients are gathered with ToList before removal, so the collection is
            // not changed while Where is still enumerating it.
            var list = recipients.Where(i => !i.EmailAddress.IsEmail()).ToList();
            recipients.RemoveRange(list);
        }

        public bool AnyValidEmailRecipients()
        {
            return AllRecipients.Any(i => i.EmailAddress.IsEmail());
        }

        public bool AnyInvalidEmailRecipients()
        {
            return AllRecipients.Any(i => !i.EmailAddress.IsEmail());
        }

        public void RemoveInvalidRecipients()
        {
            // Each list is cleaned on its own, so an invalid address in Bcc is removed from Bcc
            // only.
            RemoveInvalidRecipients(BccRecipients);
            RemoveInvalidRecipients(CcRecipients);
            RemoveInvalidRecipients(ToRecipients);
        }

        /// <summary>
        /// The name follows the ShouldSerialize convention, so serializers that honor it skip an
        /// empty Bcc list, and the Cc and To methods below do the same for their lists.
        /// </summary>
        public bool ShouldSerializeBccRecipients()
        {
            return BccRecipients.Any();
        }

        public bool ShouldSerializeCcRecipients()
        {
            return CcRecipients.Any();
        }

        public bool ShouldSerializeToRecipients()
        {
            return ToRecipients.Any();
        }
    }
}
