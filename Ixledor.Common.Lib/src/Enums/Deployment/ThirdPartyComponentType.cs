/*
 * Component kinds with explicit values 0 to 4; None, 0, is the default.
 */
namespace Ixledor.Common.Lib.Enums.Deployment
{
  public enum ThirdPartyComponentType
  {
    None = 0,
    CefSharp = 1,
    TikaDotNet = 2,
    Server = 3,
    Client = 4
  }
}
