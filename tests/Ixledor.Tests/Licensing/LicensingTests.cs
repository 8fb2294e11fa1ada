using System;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies.SqlClient;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Licensing;
using Ixledor.Dramevio.Lib.Settings;
using SqlServer.StandIn;
using Xunit;

namespace Ixledor.Tests.Licensing
{
    [Collection("The program's static proxy and container")]
    public class LicensingTests
    {
        private static readonly Guid MeasureMe = LicenseHelper.GetLicenseGuidByProductId(DramevioProductId.MeasureMe);

        private readonly Credential _credential = new Credential { ServerName = "sql01", DatabaseName = "Licensing" + Guid.NewGuid().ToString("N"), UserName = "ann", Password = "s3cret" };

        /// <summary>
        /// The program's global settings of a database (the SQL Server stand-in) that holds these
        /// setting values and a company GUID.
        /// </summary>
        private GlobalSettingManager GlobalSettings(GlobalSettingId settingId, string value)
        {
            var tables = StandInDatabase.Named(_credential.DatabaseName).Tables.Tables;
            if (tables.Contains("Setting"))
                tables.Remove("Setting");
            var table = tables.Add("Setting");
            table.Columns.Add("Id", typeof(int)).AutoIncrement = true;
            table.Columns.Add("SettingType", typeof(byte));
            table.Columns.Add("SettingId", typeof(int));
            table.Columns.Add("StringValue", typeof(string));
            table.Rows.Add(null, (byte)SettingType.Global, (int)GlobalSettingId.IxledorCompanyGuid, Guid.NewGuid().ToString());
            table.Rows.Add(null, (byte)SettingType.Global, (int)settingId, value);

            return new GlobalSettingManager(new DatabaseProxy(new ConnectionPoolSqlClient(_credential.GetConnectionString())), ManagerOptionMode.WriteThrough);
        }

        private GlobalSettingManager LastRetrieved(DateTime lastRetrieved) =>
            GlobalSettings(GlobalSettingId.DramevioLicenseMetadataJson, "{\"lastretrieved\":\"" + lastRetrieved.ToString("o") + "\"}");

        /// <summary>
        /// Licence data as the settings hold it: the licence file's text and its signature.
        /// </summary>
        private GlobalSettingManager Licensed(string signature, params (Guid Product, int Count, bool IsEnabled, string DatabaseName)[] lines)
        {
            var licenses = lines.Select(l => new { ProductId = l.Product, LicenseCount = l.Count, IsPaid = true, l.IsEnabled, _credential.ServerName, l.DatabaseName });
            var license = JsonConvertHelper.Serialise(new { CreatedDateTimeUtc = DateTime.UtcNow, Licenses = licenses }, false);
            return GlobalSettings(GlobalSettingId.DramevioLicenseDataJson, JsonConvertHelper.Serialise(new { signature, license }));
        }

        [Fact]
        public void LicenceWhoseSignatureDoesNotVerifyIsUnverified()
        {
            var forged = Convert.ToBase64String(Enumerable.Range(0, 256).Select(i => (byte)i).ToArray());
            var globalSettings = Licensed(forged, (MeasureMe, 5, true, _credential.DatabaseName));

            Assert.NotEmpty(globalSettings.DramevioLicenseData.LicenseLines);
            Assert.Equal(LicenseState.Unverified, globalSettings.LicenseState);
        }

        [Fact]
        public void LicenceFileWhoseSignatureDoesNotVerifyIsNotStored()
        {
            var forged = Convert.ToBase64String(Enumerable.Range(0, 256).Select(i => (byte)i).ToArray());
            var globalSettings = Licensed(null, (MeasureMe, 5, true, _credential.DatabaseName));
            var storedLicense = globalSettings.DramevioLicenseData.License;

            Assert.Throws<ArgumentException>(() => new LicenseManager(null, globalSettings).GetLicensesFromString(forged + Environment.NewLine + "{\"Licenses\":[]}"));
            Assert.Null(globalSettings.DramevioLicenseData.Signature);
            Assert.Equal(storedLicense, globalSettings.DramevioLicenseData.License);
        }

        [Fact]
        public void ValidationIsExceededOnlyAfterThirtyDays()
        {
            Assert.False(LastRetrieved(DateTime.Now.AddDays(-30).AddHours(1)).IsLicenseValidationExceded());
            Assert.True(LastRetrieved(DateTime.Now.AddDays(-30).AddHours(-1)).IsLicenseValidationExceded());
        }

        [Fact]
        public void WarningStartsAfterTwentyOneDays()
        {
            Assert.False(LastRetrieved(DateTime.Now.AddDays(-21).AddHours(1)).IsLicenseValidationWarning());
            var warned = LastRetrieved(DateTime.Now.AddDays(-21).AddHours(-1));
            Assert.True(warned.IsLicenseValidationWarning());
            Assert.False(warned.IsLicenseValidationExceded());
        }

        [Fact]
        public void ProductIsLicensedForTheCompanyOnlyWithALicenceLineForIt()
        {
            var globalSettings = Licensed(null, (MeasureMe, 5, true, _credential.DatabaseName));
            var lines = globalSettings.DramevioLicenseData.LicenseLines;

            Assert.True(LicenseHelper.ProductIsLicensedForCompany(lines, globalSettings.CompanyGuid, MeasureMe));
            Assert.False(LicenseHelper.ProductIsLicensedForCompany(lines, globalSettings.CompanyGuid, LicenseHelper.GetLicenseGuidByProductId(DramevioProductId.Powerboard)));
        }

        [Fact]
        public void ActiveLicencesAreTheEnabledLinesOfThisDatabase()
        {
            var globalSettings = Licensed(null, (MeasureMe, 5, true, _credential.DatabaseName), (MeasureMe, 3, true, "Elsewhere"), (MeasureMe, 2, false, _credential.DatabaseName));
            var previous = globalSettings.UserProxy.LoginCredentials;
            globalSettings.UserProxy.LoginCredentials = _credential;
            try
            {
                Assert.Equal(5, globalSettings.ActiveLicenseCount(DramevioProductId.MeasureMe));
                Assert.Equal(0, globalSettings.ActiveLicenseCount(DramevioProductId.Powerboard));
            }
            finally
            {
                globalSettings.UserProxy.LoginCredentials = previous;
            }
        }
    }
}
