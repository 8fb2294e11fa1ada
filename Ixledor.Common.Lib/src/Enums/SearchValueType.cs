/*
 * Lists how a search treats a value, with implicit numbers running from Unselected at 0 to
 * MultipleValues at 26.
 */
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
    /// <summary>
    /// Numbers are implicit, so a member inserted here renumbers every member below it.
    /// </summary>
    Included,
    Excluded,
    NoneAssigned,
    NoDemands,
    Not,
    Any,
    IgnoreValue,
    InTable,
    Ignore,
    NoPreference,
    Option1,
    All,
    NotApplicable,
    SpecifiedValues,
    SpecifiedValue,
    Unspecified,
    Entry,
    And,
    No,
    Off,
    Exact,
    Selected,
    AllItems,
    AgeBetween,
    AnyValue,
    MultipleValues,
    None = Unselected
  }
}
