namespace Ixledor.Dramevio.Interfaces.Settings.UserPreferences
{
    public interface IUserPreferenceCollection
    {
        IUserApplicantPreferences Applicant { get; }
        IUserCompanyPreferences Company { get; }
        IUserContactPreferences Contact { get; }
        IUserJobPreferences Job { get; }
        IUserPlacementPreferences Placement { get; }
        IUserBroadbeanPreference Broadbean { get; }
        IUserLogicMelonPreference LogicMelon { get; }
        IUserAppointmentPreferences Appointment { get; }
        IUserEmailPreferences Email { get; }
        IUserEnvironmentPreferences Environment { get; }
        IUserFeaturePreferences Features { get; }
        IUserFormattingPreferences Formatting { get; }
        IUserGeneralPreferences General { get; }
        IUserNotificationPreferences Notification { get; }
        IUserNotificationPreferences Agenda { get; }
        IUserSearchPreferences Searching { get; }
        IUserShortCutPreferences ShortCuts { get; }
        IUserThemesPreferences Themes { get; }
        IUserSubmissionPreferences Submissions { get; }
        IUserNewRecordPreferences NewRecords { get; }
        IUserTimesheetPreferences Timesheets { get; }
    }
}
