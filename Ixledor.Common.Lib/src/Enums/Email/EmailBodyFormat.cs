/*
 * Body formats starting at 1; Text is another name for PlainText.
 */
namespace Ixledor.Common.Lib.Enums.Email
{
  public enum EmailBodyFormat
  {
    PlainText = 1,
    Html = 2,
    Text = PlainText
  }
}
