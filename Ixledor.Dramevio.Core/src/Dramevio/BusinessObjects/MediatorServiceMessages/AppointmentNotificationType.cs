/*
 * Twelve appointment change kinds numbered 0 to 11 by position; UpdatedFromTimedProcess is 0 and
 * so the default, and inserting a member shifts every later number.
 */
namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public enum AppointmentNotificationType
    {
        UpdatedFromTimedProcess,

        Updated,

        StatusUpdated,

        Deleted,

        Added,

        SetAsCompleted,

        SetAsNotCompleted,

        SetAsCancelled,

        SetAsUnCancelled,
        
        AttendingStatusDeclined,

        RaiseUpdate,

        SettingsChanged
    }
}
