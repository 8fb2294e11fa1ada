/*
 * Message states; the errors take 50 to 54, and New and SentOrReceived alias 0 and 1.
 */
namespace Ixledor.Common.Lib.Enums.Sms
{
  public enum SmsState
  {
    NotActioned = 0,
    Sent = 1,
    Read = 2,
    UnknownError = 50,
    InsufficientCredit = 51,
    DestinationError = 52,
    FailedSendError = 53,
    AuthenticationError = 54,
    New = NotActioned,
    SentOrReceived = Sent
  }
}
