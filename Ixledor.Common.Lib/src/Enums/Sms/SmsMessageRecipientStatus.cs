/*
 * Describes the recipients of an SMS message, using implicit numbers.
 */
namespace Ixledor.Common.Lib.Enums.Sms
{
  /// <summary>
  /// NoRecipients at 0 is the default.
  /// </summary>
  public enum SmsMessageRecipientStatus
  {
    NoRecipients,
    CurrentUserAndOthers,
    JustCurrentUser,
    JustOneOtherUser,
    MultipleOtherUsersOnly,
    SingleRecipient,
    MultipleRecipients,
    /// <summary>
    /// This None is a separate value, 7, and not a second name for NoRecipients.
    /// </summary>
    None,
    MyselfOnly,
    OtherUser,
    MatchedRecord,
    MultipleRecords,
    MyselfIncluded,
    None_OnSelectData
  }
}
