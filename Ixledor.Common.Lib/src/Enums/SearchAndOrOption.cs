/*
 * And/or choice numbered implicitly; Undefined is 0, the default.
 */
using System;
using System.Xml.Serialization;

namespace Ixledor.Common.Lib.Enums
{
  [Serializable]
  public enum SearchAndOrOption
  {
    Undefined,
    Or,
    And
  }
}
