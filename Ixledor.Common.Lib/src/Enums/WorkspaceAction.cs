/*
 * Actions numbered New 0 to MarkForArchive 4, with View, ReadOnly, Duplicate and Calculate given
 * negative values -1 to -4.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum WorkspaceAction
  {
    New,
    Modify,
    Delete,
    MarkForDelete,
    MarkForArchive,
    View = -1,
    ReadOnly = -2,
    Duplicate = -3,
    Calculate = -4,
    Insert = New,
    Add = New,
    Create = New,
    Edit = Modify,
    Update = Modify,
    Deleted = Delete,
    MarkForDeletion = MarkForDelete
  }
}
