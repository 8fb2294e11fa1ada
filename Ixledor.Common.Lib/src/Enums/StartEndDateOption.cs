/*
 * Which of the two dates apply, from None at 0 to Both at 3.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum StartEndDateOption
  {
    None,
    StartDateOnly,
    EndDateOnly,
    Both
  }
}
