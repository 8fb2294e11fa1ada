/*
 * Transfer protocols numbered implicitly; Unnassigned is 0 and so the default.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum NetworkProtocol
  {
    Unnassigned,
    Ftp,
    Ftps,
    Http,
    Https
  }
}
