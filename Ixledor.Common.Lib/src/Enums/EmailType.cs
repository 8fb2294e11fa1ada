/*
 * Mail protocol or client kinds with explicit values 1 to 5.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum EmailType
  {
    SimpleMailTransferProtocol = 1,
    MicrosoftOutlook = 2,
    MicrosoftExchange = 3,
    InternetMessageAccessProtocol = 4,
    PostOfficeProtocol = 5
  }
}
