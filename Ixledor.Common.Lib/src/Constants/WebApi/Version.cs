/*
 * Holds the web API version as the string "1".
 */
namespace Ixledor.Common.Lib.Constants.WebApi
{
  public struct Version
  {
    public const string One = "1";
  }
}
