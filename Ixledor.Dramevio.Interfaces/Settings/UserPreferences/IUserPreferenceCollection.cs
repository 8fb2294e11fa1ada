namespace Ixledor.Dramevio.Interfaces.Settings.UserPreferences
{
    public interface IUserPreferenceCollection
    {
        IUserGeneralPreferences General { get; }

        IUserSearchPreferences Searching { get; }

        IUserNewRecordPreferences NewRecords { get; }
    }
}
