/*
 * Wraps an Outlook meeting item COM object. Each method forwards its call to that object and wraps
 * any COM object returned in the matching wrapper, which shares this item's Application; a null
 * result comes back as null.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;
using System;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    public class MeetingItem : BaseExtendedEntryItem, IMeetingItem
    {
        /// <summary>
        /// Internal, so only code in this assembly can create the wrapper.
        /// </summary>
        internal MeetingItem(
            Object comObject,
            IApplication application)
            : base(comObject, application)
        {
        }

        public IMeetingItem Copy()
        {
            var comObject = ComObject.Copy();
            return comObject is null ? null : new MeetingItem(comObject, Application);
        }

        public IMeetingItem Forward()
        {
            var comObject = ComObject.Forward();
            return comObject is null ? null : new MeetingItem(comObject, Application);
        }

        /// <summary>
        /// addToCalendar is passed unchanged to the COM call, and the result is wrapped as an
        /// AppointmentItem.
        /// </summary>
        public IAppointmentItem GetAssociatedAppointment(
            Boolean addToCalendar)
        {
            var comObject = ComObject.GetAssociatedAppointment(addToCalendar);
            return comObject is null ? null : new AppointmentItem(comObject, Application);
        }

        public IMeetingItem Move(
            IFolder destinationFolder)
        {
            // The destination must be a Folder wrapper because the COM Move call takes its
            // underlying COM object; any other IFolder implementation makes this cast throw
            // InvalidCastException.
            Object destination = ((Folder)destinationFolder).ComObject;
            var comObject = ComObject.Move(destination);
            return comObject is null ? null : new MeetingItem(comObject, Application);
        }

        /// <summary>
        /// Replies are wrapped as MailItem rather than MeetingItem.
        /// </summary>
        public IMailItem Reply()
        {
            var comObject = ComObject.Reply();
            return comObject is null ? null : new MailItem(comObject, Application);
        }

        public IMailItem ReplyAll()
        {
            var comObject = ComObject.ReplyAll();
            return comObject is null ? null : new MailItem(comObject, Application);
        }
    }
}
