/*
 * Events raised on business objects, numbered implicitly from Cancelled at 0, so the default value
 * is Cancelled, not None.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum BusinessObjectEvent
  {
    // Used internally to notify the RuleManager of actions
    Cancelled,
    Inserted,
    Updated,
    Deleted,
    Removed,
    Changed,
    MarkForDelete,
    Archived,
    Reset,
    Restored,
    /// <summary>
    /// None sits at 10, so inserting a member above it changes its value.
    /// </summary>
    None,
    DeleteRecord,
    SelectedItemChanged,
    Create,
    Modify,
    Duplicate,
    AddRecord,
    DeleteRecordFromList,
    TransactionCommitted,
    NoAction,
    ResetRecordStatus,
    MarkForArchive,
    RestoreRecord,
    Add,
    Update,
    Delete,
    Cancel,
    View,
    Merged,
    PendingDeletion,
    Calculate
  };
}
