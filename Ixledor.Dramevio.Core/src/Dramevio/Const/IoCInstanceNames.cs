/*
 * Instance name strings whose values differ from their member names, e.g. UserSettingManager holds
 * "MainUserSettingManager", so any literal used instead must match the value.
 */
namespace Ixledor.Dramevio.Const
{
    public static class IoCInstanceNames
    {
        public const string UserSettingManager = "MainUserSettingManager";

        public const string UserAppointmentSuperManager = "MyAppointmentSuperManager";

        public const string SidebarAppointmentSuperManager = "MySidebarAppointmentSuperManager";
    }
}
