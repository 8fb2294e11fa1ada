/*
 * Keyword expiry filter; All is 0 and so the default.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum KeywordLifetimeStatus
  {
    All,
    Expired,
    NotExpired
  }
}
