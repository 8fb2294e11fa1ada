using System;
using System.Xml.Serialization;

namespace Ixledor.Common.Lib.Enums
{
  /// <summary>
  /// Undefined at 0 means no text match has been chosen. Members are implicit, so a new one must be
  /// added at the end.
  /// </summary>
  [Serializable]
  public enum SearchTextOption
  {
    Undefined,
    ExactMatch,
    StartsWith,
    Contains,
    EndsWith,
    IsNullOrEmpty,
    WebAddress,
    EmailAddress,
    PhoneNumber,
    DoesNotMatch,
    Address,
    NewEmailAddress,
    NewPhoneNumber,
    ExactMatchEmail,
    ExactMatchPhone,
    ContainsOrSounds,
    ContainsAnd,
    FromStart,
    EmailAddressContains,
    CompanyTelephoneNumber,
    Email,
    Telephone,
    AnyMatchEmail,
    ExactMatchUrl,
    AnyMatchPhone,
    ExactMatchesAny,
    None,
    Like,
    StringBeginsWith,
    EmailBeginsWith,
    NumberBeginsWith,
    CompleteMatch,
    EndWildcard,
    FullWildcard,
    Equals
  }
}
