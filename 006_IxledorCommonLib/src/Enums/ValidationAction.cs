namespace Ixledor.Common.Lib.Enums
{
  /// <summary>
  /// All applies validation to both Insert and Update.
  /// </summary>
  public enum ValidationAction
  {
    None,
    Insert,
    Update,
    All
  }
}
