/*
 * Priority levels that XmlSerializer writes as "0", "1" or "2", matching their implicit values.
 */
using System;
using System.Xml.Serialization;

namespace Ixledor.Common.Lib.Enums
{
  [Serializable]
  public enum Priority
  {
    [XmlEnum("0")] Low,
    [XmlEnum("1")] Normal,
    [XmlEnum("2")] High,
  }
}
