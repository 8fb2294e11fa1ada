/*
 * File formats numbered implicitly from PlainText at 0 to Word at 5.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum FileType
  {
    PlainText,
    Html,
    CommaSeparated,
    TabSeparated,
    Excel,
    Word
  }
}
