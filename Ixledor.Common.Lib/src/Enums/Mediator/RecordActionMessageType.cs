using System.Linq;

namespace Ixledor.Common.Lib.Enums.Mediator
{
  /// <summary>
  /// Values are implicit, so inserting a member renumbers all the following members. New members go
  /// at the end.
  /// </summary>
  public enum RecordActionMessageType
  {
    /// <summary>
    /// A record was opened either from a screen, control containing the Find menu,
    /// a document being dragged, or a calendar item being dragged. 
    /// </summary>
    Open,
    /// <summary>
    /// A screen was closed and notification is being sent out to any subscribers
    /// so they can unhook to avoid old messages being published in the future.
    /// </summary>
    Close,
    /// <summary>
    /// Not currently used but a record, or reminder thereof, needs some kind
    /// of update.
    /// </summary>
    Refresh,
    /// <summary>
    /// Delete, Updated and Created tell subscribers that a record has changed.
    /// </summary>
    Delete,
    Updated,
    Created,
    OpenRecordNotFound,
    ReloadMainRecordData,
    DefaultChargeIntervalChanged,
    PlacementDidNotStartChanged,
    ShowFailedSmsMessages,
    Attached,
    Modified,
    Deleted,
    AfterLoaded,
    New,
    Edit,
    RefreshRecord,
    RefreshRecordData
  }
}
