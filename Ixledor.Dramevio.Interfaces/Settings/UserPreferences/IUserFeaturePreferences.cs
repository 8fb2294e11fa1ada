using System.Collections.Generic;
namespace Ixledor.Dramevio.Interfaces.Settings.UserPreferences
{
    public interface IUserFeaturePreferences
    {
            List<IUserMainRecordConfigurationPreferences> ApplicantMainRecord { get; set; }
        List<IUserMainRecordConfigurationPreferences> CompanyMainRecord { get; set; }
        List<IUserMainRecordConfigurationPreferences> ContactMainRecord { get; set; }
        List<IUserMainRecordConfigurationPreferences> JobMainRecord { get; set; }
        List<IUserMainRecordConfigurationPreferences> PlacementMainRecord { get; set; }
}
}
