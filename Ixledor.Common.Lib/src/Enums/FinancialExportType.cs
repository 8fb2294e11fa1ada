/*
 * Financial export kinds; the one member is explicitly 1, so 0 has no name.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum FinancialExportType
  {
    MeritPayroll = 1
  }
}
