using System;
using System.Linq;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.BusinessObjects.IntegrationSettings;
using Ixledor.Dramevio.BusinessObjects.UserPermissions;
using Ixledor.Dramevio.BusinessObjects.UserPreferences;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Settings;
using Xunit;

namespace Ixledor.Tests.Settings
{
    [Collection("The program's static proxy and container")]
    public class SettingsDataTests
    {
        [Fact]
        public void GlobalUserAndIntegrationSettingsAreStoredAndTheSuperManagerDecidesFromThem()
        {
            using (var database = new LoggedOnDatabase())
            {
                var table = database.Table("Setting", ("SettingType", typeof(byte)), ("SettingId", typeof(int)), ("RecordId", typeof(int)), ("TableId", typeof(int)), ("StringValue", typeof(string)));
                table.Rows.Add(null, (byte)SettingType.Global, (int)GlobalSettingId.General, null, null, "{\"ApplyAccessGroupToApplicant\":true}");
                table.Rows.Add(null, (byte)SettingType.Global, (int)GlobalSettingId.IdAssignment, null, null, "{\"DefaultCvSentSourceId\":14}");
                table.Rows.Add(null, (byte)SettingType.User, (int)UserSettingId.Permissions, 7, (int)DramevioTableId.User, "{\"Applicant\":{\"AccessLevel\":1},\"General\":{\"CanChangeAccessGroupOnInsert\":false}}");
                // The user's settings, which the main application registers for the logged-on user.
                var userSettings = new UserSettingManager(7, (IUserProxy)null, null);
                IoC.Register<IUserSettingManager>(userSettings);
                var settings = new SettingSuperManager(null, new GlobalSettingManager(), userSettings, null);

                Assert.True(settings.IsApplicantsAvailable);
                Assert.False(settings.IsJobsAvailable);
                Assert.Equal(14, settings.GetDefaultSourceForSubmissionLevel(PersonSubmissionLevelRecordType.CvSent));
                Assert.False(settings.IsApplicantAccessGroupValid);
                userSettings.Preferences.NewRecords.DefaultAccessGroupId = 12;
                Assert.True(userSettings.CommitAll());
                Assert.True(settings.IsApplicantAccessGroupValid);
                Assert.Equal(12, new UserSettingManager(7, (IUserProxy)null, null).Preferences.NewRecords.DefaultAccessGroupId);
                Assert.Null(new UserSettingManager(8, (IUserProxy)null, null).Preferences.NewRecords.DefaultAccessGroupId);

                var integration = new IntegrationSettingManager((IUserProxy)null, null);
                ((IntegrationSettingFourProductions)integration.FourProductions).UserName = "agency";
                Assert.True(integration.CommitAll());
                Assert.Equal("agency", ((IntegrationSettingFourProductions)new IntegrationSettingManager((IUserProxy)null, null).FourProductions).UserName);

                // A setting of no data type is refused.
                userSettings.CreateWorkSpaceForInsert().Item.SettingId = (int)UserSettingId.LinkedInUrl;
                Assert.ThrowsAny<Exception>(() => userSettings.CommitAll());
            }
        }

        [Fact]
        public void AFeatureMovedForwardLandsRightAfterItsTargetFeature()
        {
            var features = new UserFeaturePreferences();
            features.CheckAllFeaturesAssigned(DramevioTableId.Applicant, MainRecordFeatureLocation.Main, new[] { DramevioFeature.About, DramevioFeature.Education, DramevioFeature.PersonVisa });
            DramevioFeature[] Order() => features.ApplicantMainRecord.Select(f => f.FeatureId).ToArray();

            features.MoveFeature(DramevioTableId.Applicant, DramevioFeature.About, MainRecordFeatureLocation.Main, DramevioFeature.Education);
            Assert.Equal(new[] { DramevioFeature.Education, DramevioFeature.About, DramevioFeature.PersonVisa }, Order());
            // After the last feature, the moved one becomes last.
            features.MoveFeature(DramevioTableId.Applicant, DramevioFeature.Education, MainRecordFeatureLocation.Main, DramevioFeature.PersonVisa);
            Assert.Equal(new[] { DramevioFeature.About, DramevioFeature.PersonVisa, DramevioFeature.Education }, Order());
        }

        [Fact]
        public void AUserWithNoStoredComplianceOverrideGetsAnEmptyOne()
        {
            using (new LoggedOnDatabase())
            {
                Assert.Null(new UserSettingManager(7, (IUserProxy)null, null).UserComplianceOverride.Password);
            }
        }

        [Fact]
        public void TheTemplatePermissionsGrantedToAUserAreStoredAndReadBack()
        {
            using (var database = new LoggedOnDatabase())
            {
                database.Table("Setting", ("SettingType", typeof(byte)), ("SettingId", typeof(int)), ("RecordId", typeof(int)), ("TableId", typeof(int)), ("StringValue", typeof(string)));
                var userSettings = new UserSettingManager(7, (IUserProxy)null, null);
                var documents = ((UserPermissionCollection)userSettings.Permissions).Documents;
                documents.CanManageGlobalTemplates = true;
                documents.CanCreatePersonalTemplates = true;
                Assert.True(userSettings.CommitAll());

                var stored = ((UserPermissionCollection)new UserSettingManager(7, (IUserProxy)null, null).Permissions).Documents;
                Assert.True(stored.CanManageGlobalTemplates);
                Assert.True(stored.CanCreatePersonalTemplates);
            }
        }
    }
}
