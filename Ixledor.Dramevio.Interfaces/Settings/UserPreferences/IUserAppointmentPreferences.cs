using System;

namespace Ixledor.Dramevio.Interfaces.Settings.UserPreferences
{
    public interface IUserAppointmentPreferences
    {
        DayOfWeek StartDayOfWeek { get; set; }
    }
}
