namespace Ixledor.Common.Lib.Enums
{
  /// <summary>
  /// Starts at 1, so 0 is not a valid mode.
  /// </summary>
  public enum ManagerOptionMode
  {
    Transient = 1,
    Persistent = 2,
    PersistentWithMessages = 3
  }
}
