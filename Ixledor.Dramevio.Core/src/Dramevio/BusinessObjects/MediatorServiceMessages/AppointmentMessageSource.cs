/*
 * Eight appointment message sources numbered 0 to 7 by position, so inserting a member renumbers
 * every later one.
 */
namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public enum AppointmentMessageSource
    {
        NextScheduled,

        Record,

        Database,

        SideBar,

        Diary,

        Input,

        Dashboard,

        TimedProcess
    }
}
