namespace Ixledor.Common.Lib.Enums
{
  /// <summary>
  /// Ordered roughly by severity, with DramevioApiError added last.
  /// </summary>
  public enum MessageType
  {
    General,
    Information,
    Confirmation,
    Warning,
    NonFatalError,
    FatalError,
    DramevioApiError,
    Error = NonFatalError,
    ErrorIsFatal = FatalError
  }
}
