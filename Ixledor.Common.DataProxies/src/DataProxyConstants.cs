/*
 * The default command timeout shared by data proxies, 180 seconds.
 */
namespace Ixledor.Common.DataProxies
{
 public static class DataProxyConstants
 {
  public const int CommandTimeoutInSeconds = 180;
 }
}
