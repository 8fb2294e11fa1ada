/*
 * Customer support states with explicit values; Okay, Active and GreenUpToDate all equal 2.
 */
namespace Ixledor.Common.Lib.Enums.Customer
{
  public enum CustomerSupportStatus
  {
    Undefined = 0,
    SupportStop = 1,
    Okay = 2,
    Invalid = 3,
    Trial = 4,
    Unknown = Undefined,
    Disabled = SupportStop,
    Active = Okay,
    GreenUpToDate = Okay
  }
}
