using System;
using System.Xml.Serialization;

namespace Ixledor.Common.Lib.Enums
{
  /// <summary>
  /// Undefined at 0 means no text match has been chosen. Members are implicit, so a new one must be
  /// added at the end, before the other names that close the list.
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
    EmailAddressContains,
    CompanyTelephoneNumber,
    Email,
    Telephone,
    AnyMatchEmail,
    ExactMatchUrl,
    AnyMatchPhone,
    ExactMatchesAny,
    None,
    EmailBeginsWith,
    NumberBeginsWith,
    CompleteMatch,
    EndWildcard,
    FullWildcard,
    Equals,
    // Other names of the members above, as the search parameters name their options.
    FromStart = StartsWith,
    StringBeginsWith = StartsWith,
    Like = Contains
  }
}
