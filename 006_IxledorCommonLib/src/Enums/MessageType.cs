namespace Ixledor.Common.Lib.Enums
{
  /// <summary>
  /// Ordered roughly by severity, with ItrisApiError added last.
  /// </summary>
  public enum MessageType
  {
    General,
    Information,
    Confirmation,
    Warning,
    NonFatalError,
    FatalError,
    ItrisApiError
  }
}
