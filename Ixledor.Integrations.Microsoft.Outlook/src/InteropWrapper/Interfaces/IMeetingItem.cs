/*
 * Meeting request contract. Forward, Copy and Move return IMeetingItem, but Reply and ReplyAll
 * return IMailItem.
 */
namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IMeetingItem : IBaseExtendedEntryItem
    {
        IMeetingItem Copy();
        IMeetingItem Forward();
        /// <summary>
        /// The addToCalendar argument controls whether the associated appointment is added to the
        /// calendar when it is fetched.
        /// </summary>
        IAppointmentItem GetAssociatedAppointment(bool addToCalendar);
        IMeetingItem Move(IFolder destinationFolder);
        IMailItem Reply();
        IMailItem ReplyAll();
    }
}
