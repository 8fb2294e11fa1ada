/*
 * Add-in kinds; each name ending in Addin equals the member of the same prefix, 0 or 1.
 */
namespace Ixledor.Common.Lib.Enums.Deployment
{
  public enum VstoAddinType
  {
    Outlook = 0,
    Word = 1,
    OutlookAddin = Outlook,
    WordAddin = Word
  }
}
