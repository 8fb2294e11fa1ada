namespace Ixledor.Common.Lib.Constants.WebApi
{
  /// <summary>
  /// Header names are matched by string on both ends, so client and server must use the same value.
  /// </summary>
  public struct RequestHeader
  {
    public struct IxledorApi
    {
      public const string CompanyGuid = "CompanyGuid";
      public const string ServerName = "ServerName";
      public const string DatabaseName = "DatabaseName";
      public const string IxledorVersion = "IxledorVersion";
      /// <summary>
      /// Signature is sent with the other IxledorApi headers on each request.
      /// </summary>
      public const string Signature = "Signature";
    }
  }
}
