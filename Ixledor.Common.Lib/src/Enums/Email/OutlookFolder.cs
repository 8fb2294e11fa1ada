namespace Ixledor.Common.Lib.Enums.Email
{
  /// <summary>
  /// The Outlook mail folders that messages are read from or filed in.
  /// </summary>
  public enum OutlookFolder
  {
    Inbox = 1,
    Outbox = 2,
    SentMail = 3,
    Junk = 4
  }
}
