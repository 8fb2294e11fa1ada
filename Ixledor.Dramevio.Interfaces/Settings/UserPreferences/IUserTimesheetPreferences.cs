namespace Ixledor.Dramevio.Interfaces.Settings.UserPreferences
{
    public interface IUserTimesheetPreferences
    {
    }
}
