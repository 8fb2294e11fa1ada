/*
 * Action route names for two data controllers, as const strings. Const values are copied into each
 * assembly that uses them when it is compiled, so renaming a route means rebuilding those callers
 * too.
 */
namespace Ixledor.Common.Lib.Constants.WebApi
{
  public struct RouteNames
  {
    public const string DataControllerRouteExecuteScalar = "executeScalar";
    public const string DataControllerRouteExecuteNonQuery = "executeNonQuery";
    public const string DataControllerRouteExecuteDtoSingle = "executeDtoSingle";
    public const string DataControllerRouteExecuteDtoList = "executeDtoList";
    public const string DataControllerRouteExecuteDateTimeList = "executeDateTimeList";
    public const string DataControllerRouteExecuteStringValueDictionary = "executeStringValueDictionary";
    public const string DataControllerRouteExecuteNullableDateTimeDictionary = "executeNullableDateTimeDictionary";
    /// <summary>
    /// The generic set uses short lower-case names, unlike the camel-case execute names above.
    /// </summary>
    public const string GenericDataControllerNonQuery = "nonquery";
    public const string GenericDataControllerScalar = "scalar";
    public const string GenericDataControllerSingle = "single";
    public const string GenericDataControllerList = "list";
  }
}
