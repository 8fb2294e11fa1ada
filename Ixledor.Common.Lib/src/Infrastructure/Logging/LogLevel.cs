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
  Detailed = 512,
  /// <summary>
  /// Below every level a message is written at, so nothing is logged.
  /// </summary>
  None = -1,
  Current = 2,
  Basic = 32,
  Operation = 64,
  OutlookAddin = 128,
  Debug = 256,
  All = int.MaxValue
 }
}
