using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Lib.Settings;
using Xunit;

namespace Ixledor.Tests.Email
{
    [Collection("The program's static proxy and container")]
    public class EmailDataTests
    {
        /// <summary>
        /// One database GUID for every run: the program keeps the e-mail address cache in a folder of
        /// the database under the user's application data.
        /// </summary>
        private static readonly Guid DatabaseGuid = new Guid("5d1c3a0e-4b7f-4c1e-9a5b-0c2e8f6d4a17");

        private static EmailServerDetail Detail(string host, int port) => new EmailServerDetail { Host = host, Port = port, EnableSsl = true, DisplayName = "Ann", EmailAddress = "ann@acme.test", UserName = "ann", Password = "s3cret" };

        [Fact]
        public void DefaultServerIsKeptOnceAndLookedUpAddressesAreCachedForTheUsersAccessGroups()
        {
            using (var database = new LoggedOnDatabase(7, 3))
            {
                // The global settings and their crypto helper, which the log-on registers.
                database.Table("Setting", ("SettingType", typeof(byte)), ("SettingId", typeof(int)), ("StringValue", typeof(string))).Rows.Add(null, (byte)SettingType.Global, (int)GlobalSettingId.IxledorCompanyGuid, DatabaseGuid.ToString());
                var globalSettings = new GlobalSettingManager();
                IoC.Register<IGlobalSettingManager>(globalSettings);
                IoC.Register(globalSettings.BinaryDataHelper);

                var servers = new EmailServerSuperManager(null, null);
                Assert.False(servers.HasDefault());
                servers.DefaultEmailServerDetail = Detail("smtp.acme.test", 587);
                servers.DefaultEmailServerDetail = Detail("mail.acme.test", 25);
                Assert.ThrowsAny<Exception>(() => servers.DefaultEmailServerDetail = Detail("", 25));
                var stored = new EmailServerSuperManager(null, null);
                Assert.True(stored.HasDefault());
                Assert.Equal(("mail.acme.test", 25, "ann@acme.test"), (stored.DefaultEmailServerDetail.Host, stored.DefaultEmailServerDetail.Port, stored.DefaultEmailServerDetail.EmailAddress));
                Assert.Equal((1, 1), (database.Database.Tables.Tables["EmailServer"].Rows.Count, database.Database.Tables.Tables["EmailServerCredential"].Rows.Count));

                // What the database finds for the addresses: a contact, a company by domain, and a
                // contact in an access group the user is not in.
                var found = database.Table("EmailLookup", ("EmailAddress", typeof(string)), ("IsMatched", typeof(bool)), ("CompanyId", typeof(int)), ("CompanyContactId", typeof(int)), ("PersonId", typeof(int)), ("AccessUserGroupId", typeof(int)));
                found.Rows.Add(null, "bob@acme.test", true, 5, 21, 31, null);
                found.Rows.Add(null, "sales@acme.test", false, 5, null, null, null);
                found.Rows.Add(null, "eve@other.test", true, 6, 22, 32, 9);
                // The data manager as the log-on creates it; its cache file starts empty.
                var applicationData = new ApplicationDataManager(DatabaseGuid, 7, new MetaTableUpdateManager());
                File.Delete(Path.Combine(applicationData.OutlookCacheFolderPath, "EmailAddressCache.dat"));

                var addresses = new List<string> { "bob@acme.test", "sales@acme.test", "eve@other.test", "nobody@else.test" };
                new EmailAddressSuperManager(globalSettings, applicationData, globalSettings.BinaryDataHelper).LoadIntoCache(ref addresses, true);

                // A new super manager reads the cache back from its encrypted file.
                var cache = new EmailAddressSuperManager(globalSettings, applicationData, globalSettings.BinaryDataHelper).EmailAddressCacheManager;
                Assert.Equal((21, false), (cache.GetExtendedDataForAddress("bob@acme.test").ContactId, cache.GetExtendedDataForAddress("bob@acme.test").IsFakeContact));
                var byDomain = cache.GetExtendedDataForAddress("carol@acme.test");
                Assert.Equal((5, null, true), (byDomain.CompanyId, byDomain.ContactId, byDomain.IsFakeContact));
                Assert.Null(cache.GetExtendedDataForAddress("eve@other.test"));
                Assert.True(cache.GetByEmailAddress("nobody@else.test").IsUnknown);
            }
        }

        [Fact]
        public void RecipientsSeparatedByCommasAreRefusedWithoutHanging()
        {
            var recipients = string.Join(", ", Enumerable.Range(1, 30).Select(i => "user" + i + "@acme.test"));
            var parse = Task.Run(() => DramevioEmailHelper.ParseNameAndEmail(recipients));
            Assert.True(parse.Wait(TimeSpan.FromSeconds(10)));
            Assert.Empty(parse.Result);
        }
    }
}
