/*
 * Warning filter; None is another name for Any, 0, the default.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum PersonWarningOption
  {
    Any,
    NoWarning,
    HasWarning,
    None = Any
  }
}
