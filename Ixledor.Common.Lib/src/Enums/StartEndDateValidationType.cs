/*
 * Date-pair check results numbered 0 to 3; the later names alias Valid, Required and
 * StartDateAfterEndDate.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum StartEndDateValidationType
  {
    Valid,
    Required,
    StartDateAfterEndDate,
    Invalid,
    None = Valid,
    Mandatory = Required,
    ValueRequired = Required,
    SecondDateSmallerThanFirstDate = StartDateAfterEndDate
  }
}
