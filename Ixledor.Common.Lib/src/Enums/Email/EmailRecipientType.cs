/*
 * Recipient kinds with values starting at 1, so no member is 0.
 */
namespace Ixledor.Common.Lib.Enums.Email
{
  public enum EmailRecipientType
  {
    To = 1,
    Cc = 2,
    Bcc = 3
  }
}
