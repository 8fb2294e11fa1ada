using System;
using System.Linq;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using Xunit;

namespace Ixledor.Tests.Sessions
{
    [Collection("The program's static proxy and container")]
    public class SessionsDataTests
    {
        [Fact]
        public void SessionOpensForALicenceTheDatabaseGrantsAndListsEachUsersImage()
        {
            using (var database = new LoggedOnDatabase())
            {
                var users = database.Table("User", ("UserName", typeof(string)), ("ImageDocumentId", typeof(int)));
                users.Rows.Add(null, "ann", 31);
                users.Rows.Add(null, "bob", 32);
                // The users the log-on loads and registers before it opens the session.
                var userManager = new UserManager(new BinaryDataHelper(Guid.NewGuid().ToString()), (IUserProxy)null, null);
                userManager.Select();
                IoC.Register<IUserManager>(userManager);

                var granted = Guid.NewGuid();
                database.Database.Results["ip_SessionItemInitiate"] = LoggedOnDatabase.Result(("SessionGuid", granted), ("SessionState", (byte)SessionState.ValidSession));
                var session = new SessionItemManager("ann", DramevioApplicationId.DramevioLauncher, 5, false, Guid.Empty, "PC1", false);
                session.DisableTimer();
                Assert.Equal((SessionState.ValidSession, granted), (session.State, session.SessionGuid));
                var sent = database.Database.Calls.Single(c => c.Text == "ip_SessionItemInitiate").Parameters;
                Assert.Equal(("ann", 5, (byte)DramevioApplicationId.DramevioLauncher, null), (sent["UserName"], sent["LicenseCount"], sent["ApplicationId"], sent["ExistingSessionGuid"]));

                // The database refuses a session past the licence count.
                database.Database.Results["ip_SessionItemInitiate"] = LoggedOnDatabase.Result(("SessionGuid", Guid.NewGuid()), ("SessionState", (byte)SessionState.LicenseCountExceeded));
                Assert.Equal(SessionState.LicenseCountExceeded, new SessionItemManager("bob", DramevioApplicationId.DramevioLauncher, 5, false, null, "PC2", false).State);

                var sessions = database.Table("SessionItem", ("UserId", typeof(int)), ("SessionGuid", typeof(Guid)));
                sessions.Rows.Add(null, 1, granted);
                sessions.Rows.Add(null, 2, Guid.NewGuid());
                Assert.Equal(new int?[] { 31, 32 }, new SessionItemManager().SelectAll().Select(s => s.RecordImagePermissionGroup.RecordImage.ImageDocumentId));

                session.TerminateSession();
                Assert.Equal(granted.ToString(), database.Database.Calls.Last().Parameters["SessionGuid"]);
            }
        }
    }
}
