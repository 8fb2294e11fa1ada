/*
 * Value comparisons numbered implicitly from Undefined at 0 to OneOf at 9.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum SearchValueOption
  {
    Undefined,
    IsNot,
    NotAssigned,
    EqualTo,
    GreaterThan,
    LessThan,
    Between,
    AnyValue,
    NotExists,
    OneOf
  }
}
