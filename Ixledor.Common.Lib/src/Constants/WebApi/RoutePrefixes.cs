/*
 * Route prefixes written out in full; the longer ones repeat "api" rather than building on
 * BaseRoutePrefix.
 */
namespace Ixledor.Common.Lib.Constants.WebApi
{
  public struct RoutePrefixes
  {
    public const string BaseRoutePrefix = "api";
    public const string TestControllerRoutePrefix = "api/test";
    public const string GenericDataControllerRoutePrefix = "api/data/proxy/generic";
  }
}
