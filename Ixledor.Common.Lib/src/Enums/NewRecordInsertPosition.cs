namespace Ixledor.Common.Lib.Enums
{
  /// <summary>
  /// Where a newly saved record goes in its list: at the start, at the end, or where the list's
  /// order puts it.
  /// </summary>
  public enum NewRecordInsertPosition
  {
    Beginning,
    First,
    Sorted,
    End
  }
}
