/*
 * Record states that XmlSerializer writes as their numbers, "0" to "8". The members marked
 * XmlIgnore are other names for those values and stay out of that mapping; for example, Active,
 * Normal, ActiveRecord, Enabled and Live all equal None, 0.
 */
using System;
using System.Xml.Serialization;

namespace Ixledor.Common.Lib.Enums
{
  [Serializable]
  public enum RecordStatus
  {
    [XmlEnum("0")] None,
    [XmlEnum("1")] Archived,
    [XmlEnum("2")] MarkedForDeletion,
    [XmlEnum("3")] EncryptedDeletion,
    [XmlEnum("4")] ApiInsert,
    [XmlEnum("5")] ApiDeletion,
    [XmlEnum("6")] DeletionConfirmed,
    [XmlEnum("7")] NotExist = 7,
    [XmlEnum("8")] Restricted = 8,
    [XmlIgnore] Active = None,
    [XmlIgnore] Normal = None,
    [XmlIgnore] ActiveRecord = None,
    [XmlIgnore] Enabled = None,
    [XmlIgnore] Live = None,
    [XmlIgnore] Inactive = Archived,
    [XmlIgnore] MarkForArchive = Archived,
    [XmlIgnore] PendingDelete = MarkedForDeletion,
    [XmlIgnore] MarkForCompleteDeletion = EncryptedDeletion,
    [XmlIgnore] Deleted = DeletionConfirmed
  }
}
