/*
 * Send priorities with explicit values, Low at 1 to High at 3.
 */
namespace Ixledor.Common.Lib.Enums.Sms
{
  public enum SmsSendPriority
  {
    Low = 1,
    Normal = 2,
    High = 3
  }
}
