/*
 * Progress display choices numbered implicitly, with None at 0.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum ProgressOption
  {
    None,
    ShowPercentage,
    ShowValueAndCount,
  }
}
