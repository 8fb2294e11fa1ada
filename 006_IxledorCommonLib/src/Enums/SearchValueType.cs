using System;
using System.Xml.Serialization;

namespace Ixledor.Common.Lib.Enums
{
  /// <summary>
  /// Unselected at 0 means no value filter.
  /// </summary>
  [Serializable]
  public enum SearchValueType
  {
    Unselected,
    Included,
    Excluded,
    NoneAssigned
  }
}
