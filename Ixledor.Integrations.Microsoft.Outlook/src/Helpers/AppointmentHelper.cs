/*
 * Reads and writes one integer user property, keyed by the constant below, on a wrapped
 * appointment item. The setter also saves the item and reports the outcome as a bool instead of
 * throwing.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;


namespace Ixledor.Integrations.Microsoft.Outlook.Helpers
{
    public static class AppointmentHelper
    {
        #region Constants

        public const string DramevioAppointmentIdPropertyName = "DramevioAppointmentId";

        #endregion

        #region Methods

        public static int? GetDramevioAppointmentId(IAppointmentItem appointmentItem)
        {
            return appointmentItem.GetUserPropertyIntegerValue(DramevioAppointmentIdPropertyName);
        }

        /// <summary>
        /// Any exception from setting the property or from saving is caught and returned as false,
        /// so callers must check the result.
        /// </summary>
        public static bool SetDramevioAppointmentId(IAppointmentItem appointmentItem, int id)
        {
            try
            {
                appointmentItem.SetUserPropertyIntegerValue(DramevioAppointmentIdPropertyName, id);

                appointmentItem.Save(false);

                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
