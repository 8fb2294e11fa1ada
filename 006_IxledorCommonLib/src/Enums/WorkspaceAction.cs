namespace Ixledor.Common.Lib.Enums
{
  /// <summary>
  /// MarkForDelete and MarkForArchive are separate from the hard Delete.
  /// </summary>
  public enum WorkspaceAction
  {
    New,
    Modify,
    Delete,
    MarkForDelete,
    MarkForArchive
  }
}
