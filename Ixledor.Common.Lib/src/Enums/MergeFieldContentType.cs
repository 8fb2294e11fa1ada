/*
 * Merge field content kinds 0 to 2; the short names alias them.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum MergeFieldContentType
  {
    PlainText,
    HtmlText,
    WordDocx,
    Text = PlainText,
    Html = HtmlText,
    WordDocument = WordDocx
  }
}
