/*
 * Application kinds with explicit values; a member appended without one would take 100001, one
 * past the last.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum IxledorApplicationType
  {
    Undefined,
    DramevioDesktop = 10000,
    DramevioAgent = 50000,
    DramevioWebPortal = 60000,
    DramevioEmailSender = 70000,
    DramevioEmailReader = 80000,
    DramevioSmsAgent = 90000,
    DramevioCube19Agent = 100000
  }
}
