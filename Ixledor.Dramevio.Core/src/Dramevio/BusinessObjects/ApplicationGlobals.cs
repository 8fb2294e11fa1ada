/*
 * Holds one process-wide flag in static state shared by all callers.
 */
using System;

namespace Ixledor.Dramevio.BusinessObjects
{
    public static class ApplicationGlobals
    {
        public static Boolean HasAppointmentSettingsChanged { get; set; }
    }
}
