namespace Ixledor.Common.Lib.Infrastructure.Logging
{
 /// <summary>
 /// The loggingLevel enum.
 /// </summary>
 public enum LogLevel
 {
  /// <summary>
  /// Values are spaced apart, so a numeric Level can be compared against them.
  /// </summary>
  Undefined = 0,
  Disabled = 1,
  Minimal = 16,
  Detailed = 512
 }
}
