/*
 * Keyword search operators numbered implicitly, FirstWith 0 to Not 4.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum KeywordSearchOptions
  {
    FirstWith,
    With,
    Or,
    FirstNot,
    Not,
  }
}
