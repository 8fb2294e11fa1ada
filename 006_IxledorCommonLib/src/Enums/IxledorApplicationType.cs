namespace Ixledor.Common.Lib.Enums
{
  /// <summary>
  /// Values are spaced apart, so an application type is identified by a fixed number rather than by
  /// its position in the list.
  /// </summary>
  public enum IxledorApplicationType
  {
    Undefined,
    ItrisDesktop = 10000,
    ItrisAgent = 50000,
    ItrisWebPortal = 60000,
    ItrisEmailSender = 70000,
    ItrisEmailReader = 80000,
    ItrisSmsAgent = 90000,
    ItrisCube19Agent = 100000
  }
}
