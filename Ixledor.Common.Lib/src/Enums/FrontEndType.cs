/*
 * Front-end kinds; Desktop is explicitly 1 and Browser follows as 2.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum FrontEndType
  {
    Desktop = 1,
    Browser
  }
}
