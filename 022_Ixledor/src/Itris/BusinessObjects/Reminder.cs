using Ixledor.Common.BusinessObjects;
using Ixledor.Itris.Interfaces.BusinessObjects;
using Ixledor.Itris.Lib.Common;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Itris.BusinessObjects
{
  /// <summary>
  /// A reminder on a record, optionally under a parent record and for one user.
  /// </summary>
  public class Reminder : CommonBusinessObject, IReminder
  {
    public ItrisTableId TableId { get; set; }
    public int RecordId { get; set; }
    public ItrisTableId? ParentTableId { get; set; }
    public int? ParentRecordId { get; set; }
    public int? UserId { get; set; }
    public ReminderOption ReminderOption { get; set; }
    public System.DateTime ReminderDateTime { get; set; }
    public bool IsDismissed { get; set; }
    public ReminderType ReminderType { get; set; }
    public bool IsViewed { get; set; }
    public string Details { get; set; }
  }
}
