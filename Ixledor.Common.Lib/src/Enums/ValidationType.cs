/*
 * Numbered implicitly from None at 0, so each value depends on position. Near-synonyms stay
 * separate values: for example, Duplicate is 5, DuplicateValue 13, Duplicated 19 and NotUnique 21.
 */
using System;

namespace Ixledor.Common.Lib.Enums
{
  /// <summary>
  /// Used within Validate methods to indicate which validation rule
  /// generated the result.
  /// </summary>
  public enum ValidationType
  {
    None,
    Required,
    StringLength,
    Range,
    Equals,
    Duplicate,
    Custom,
    InvalidData,
    StartDateAfterEndDate,
    FileExists,
    Warning,
    NotSet,
    Validation,
    DuplicateValue,
    Invalid,
    DuplicateOnCommit,
    Interval,
    ChildExists,
    GreaterValue,
    Duplicated,
    InvalidValue,
    NotUnique,
    KeyValue,
    ParentExists,
    Mandatory,
    OutOfRange,
    NotNegative,
    IsInvalid,
    DefaultValueExpected,
    TheStartDateMustBeBeforeTheEndDate,
    Exception,
    ValueMustBeUnique,
    ParentObjectIsInvalid,
    ItemRequired,
    /// <summary>
    /// AvoidCreatingDuplicates is last, so members added after it leave every earlier number
    /// unchanged.
    /// </summary>
    AvoidCreatingDuplicates
  }
}
