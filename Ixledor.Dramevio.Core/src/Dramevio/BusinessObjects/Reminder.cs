/*
 * Stores one reminder for a record, with its date and time and its viewed and dismissed flags, and
 * has no logic of its own.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
  /// <summary>
  /// A reminder on a record, optionally under a parent record and for one user.
  /// </summary>
  public class Reminder : CommonBusinessObject, IReminder
  {
    public DramevioTableId TableId { get; set; }
    public int RecordId { get; set; }
    /// <summary>
    /// ParentTableId and ParentRecordId are both nullable and not checked against each other, so
    /// one may be set without the other.
    /// </summary>
    public DramevioTableId? ParentTableId { get; set; }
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
