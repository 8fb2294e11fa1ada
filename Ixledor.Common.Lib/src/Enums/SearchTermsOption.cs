/*
 * Terms filter; None aliases Ignore, 0, and SearchTerms aliases HasTerms, 3.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum SearchTermsOption
  {
    Ignore,
    Any,
    NoTerms,
    HasTerms,
    EnteredByUserLimacId,
    None = Ignore,
    SearchTerms = HasTerms
  }
}
