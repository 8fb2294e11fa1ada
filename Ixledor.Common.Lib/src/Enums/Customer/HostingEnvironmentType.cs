/*
 * Hosting setups with explicit values 0 to 7; IxledorHosted is another name for FullyHosted, 3.
 */
namespace Ixledor.Common.Lib.Enums.Customer
{
  public enum HostingEnvironmentType
  {
    Undefined = 0,
    ClientServer = 1,
    SelfHosted = 2,
    FullyHosted = 3,
    TieHosted = 4,
    SharedManaged = 5,
    Local = 6,
    IsHostedByLocal = 7,
    IxledorHosted = FullyHosted
  }
}
