/*
 * Reads, creates and updates calendar appointments through the Outlook application held by the
 * base manager. Reads take the default calendar folder, narrow its items with an Outlook
 * restriction string, check each returned item again in code and convert it to an
 * IOutlookAppointment through OutlookConverter. Writes convert in the other direction, save the
 * Outlook item and, when the appointment asks for it, display it. Attachment lookups first resolve
 * the appointment by entry id.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Ixledor.Integrations.Microsoft.Outlook.BusinessObjects;
using Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessLogic;
using Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessObjects;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.BusinessLogic
{
    public class OutlookAppointmentManager : BaseOutlookInteropManager, IOutlookAppointmentManager
    {
        #region Constructors

        public OutlookAppointmentManager(IOutlookInteropManager manager) : base(manager)
        {
        }

        #endregion Constructors

        #region Methods

        public IList<IOutlookAppointment> ReadAppointments(DateTime fromDate, DateTime toDate)
        {
            var appointments = new List<IOutlookAppointment>();

            var folder = OutlookApplication.Session.GetDefaultFolder(OlDefaultFolders.OlFolderCalendar);

            // The filter text is built with OutlookCultureInfo and the general date/time pattern
            // g, so the dates Outlook parses follow that culture rather than the thread culture;
            // it keeps items that start on or after fromDate and end on or before toDate.
            var restriction = string.Format(OutlookCultureInfo, "[Start] >= '{0:g}' AND [End] <= '{1:g}'", fromDate, toDate);
            var items = folder.Items.Restrict(restriction).OfType<IAppointmentItem>();
            foreach (var item in items)
            {
                ////Since recurring activities compress into one entry, we need to make sure our start/end dates are indeed in our range
                if (item.Start < fromDate || item.Start > toDate)
                {
                    continue;
                }

                // Each kept item is converted on its own, and the list keeps the order in which
                // the restricted items are enumerated; when nothing matches, an empty list is
                // returned, never null.
                var interpreted = OutlookConverter.ConvertToDramevioAppointment(item);

                appointments.Add(interpreted);
            }

            return appointments;
        }

        public IList<IOutlookAppointment> GetAppointmentsModifiedSince(DateTime fromDateTime)
        {
            var appointments = new List<IOutlookAppointment>();

            var folder = OutlookApplication.Session.GetDefaultFolder(OlDefaultFolders.OlFolderCalendar);

            // Both placeholders take the same value and are joined with OR, so an item counts when
            // it was either created or last changed at or after fromDateTime.
            var restriction = string.Format(OutlookCultureInfo, "[LastModificationTime] >= '{0:g}' OR [CreationTime] >= '{0:g}'", fromDateTime);
            var items = folder.Items.Restrict(restriction).OfType<IAppointmentItem>();
            foreach (var item in items)
            {
                ////Since recurring activities compress into one entry, we need to make sure our LastModificationTime/CreationTime dates are indeed in our range
                if (item.LastModificationTime < fromDateTime && item.CreationTime < fromDateTime)
                {
                    continue;
                }

                var interpreted = OutlookConverter.ConvertToDramevioAppointment(item);

                appointments.Add(interpreted);
            }

            return appointments;
        }

        public bool CreateAppointment(IOutlookAppointment appointment)
        {
            var oOutlookApplication = OutlookApplication.CreateAppointmentItem();
            OutlookConverter.ConvertToOutlookAppointment(oOutlookApplication, appointment);

            // The item is saved before its EntryId is read, so the id written back into the
            // appointment belongs to the stored item and later UpdateAppointment calls can find
            // it.
            oOutlookApplication.Save(true);

            appointment.EntryId = oOutlookApplication.EntryId;

            if (appointment.Display)
            {
                oOutlookApplication.Display(false);
            }

            // The result is true whenever no exception is thrown; failures reach the caller as
            // exceptions, not as false.
            return true;
        }

        public bool UpdateAppointment(IOutlookAppointment appointment)
        {
            var oOutlookApplication = OutlookApplication.Session.GetAppointmentItemFromId(appointment.EntryId);
            // False means no appointment exists for the stored EntryId; nothing is converted or
            // saved in that case.
            if (oOutlookApplication == null)
            {
                return false;
            }

            OutlookConverter.ConvertToOutlookAppointment(oOutlookApplication, appointment);

            oOutlookApplication.Save(true);

            if (appointment.Display)
            {
                oOutlookApplication.Display(false);
            }

            return true;
        }

        #region Public Overrides

        [SuppressMessage("ReSharper", "AssignNullToNotNullAttribute")]
        public override string GetAttachmentFilePath(string entryId, string fileName, string folder)
        {
            // Yields null when no appointment matches the entry id; otherwise the path comes from
            // the base class's ExtractAttachment applied to that item's attachments.
            var oAppointment = GetAppointmentItemFromId(entryId);

            return oAppointment != null
                ? ExtractAttachment(oAppointment.Attachments, fileName, folder)
                : null;
        }

        #endregion Public Overrides

        #region Public Functions

        public IAppointmentItem GetAppointmentItemFromId(string entryId)
        {
            return OutlookApplication.Session.GetAppointmentItemFromId(entryId);
        }

        #endregion Public Functions

        #endregion Methods
    }
}
