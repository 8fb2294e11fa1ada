using System;
using System.Xml.Serialization;

namespace Ixledor.Common.Lib.Enums
{
  /// <summary>
  /// XmlEnum stores each status as its number in text, and each text number equals the implicit
  /// value. A new value must keep both in step.
  /// </summary>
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
  }
}
