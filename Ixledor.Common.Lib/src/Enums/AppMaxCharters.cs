namespace Ixledor.Common.Lib.Enums
{
  /// <summary>
  /// The largest number of characters that the application accepts in a free-text field; the value
  /// of each member is its limit.
  /// </summary>
  public enum AppMaxCharters
  {
    DocumentDescription = 500,
  }
}
