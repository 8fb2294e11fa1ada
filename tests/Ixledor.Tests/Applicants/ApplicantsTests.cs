using System;
using System.Data;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.DataProxies.SqlClient;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Lib.People;
using Ixledor.Dramevio.Validators;
using SqlServer.StandIn;
using Xunit;

namespace Ixledor.Tests.Applicants
{
    [Collection("The program's static proxy and container")]
    public class ApplicantsTests : IDisposable
    {
        private readonly Ixledor.Common.Interfaces.BusinessObjects.ICommonUserObject _previousUser = StaticUserProxy.UserProxy.User;
        private readonly string _databaseName = "Applicants" + Guid.NewGuid().ToString("N");

        private DatabaseProxy Proxy => new DatabaseProxy(new ConnectionPoolSqlClient($"Data Source=sql01;Initial Catalog={_databaseName};User ID=ann;Password=s3cret"));

        private static InstanceUserProxy User => new InstanceUserProxy(StaticUserProxy.UserProxy.User);

        public ApplicantsTests()
        {
            // The logged-on user, as the launcher sets it.
            StaticUserProxy.UserProxy.User = new CommonUserObject { Id = 3 };
        }

        public void Dispose() => StaticUserProxy.UserProxy.User = _previousUser;

        [Fact]
        public void AnApplicantNeedsARegistrationAndAnAvailabilityType()
        {
            var validator = new ApplicantValidator(new ApplicantManager(User, Proxy, ManagerOptionMode.ContentList));
            Applicant Applicant() => new Applicant { FirstName = "Ann", LastName = "Lee", RegistrationType = RegistrationType.FullRegistered, AvailabilityType = AvailabilityType.Notice };

            Assert.True(validator.Validate(Applicant(), WorkspaceAction.New, true));
            var unregistered = Applicant();
            unregistered.RegistrationType = RegistrationType.NotSpecified;
            Assert.False(validator.Validate(unregistered, WorkspaceAction.New, true));
            var unavailable = Applicant();
            unavailable.AvailabilityType = AvailabilityType.NotSpecified;
            Assert.False(validator.Validate(unavailable, WorkspaceAction.Edit, true));
        }

        [Fact]
        public void TheCvPathDetailOfAnApplicantCarriesTheOriginalPathTheDatabaseReturns()
        {
            var row = new DataTable();
            row.Columns.Add("Id", typeof(int));
            row.Columns.Add("OriginalPath", typeof(string));
            row.Rows.Add(1, @"\\files\cvs\ann-lee.docx");
            StandInDatabase.Named(_databaseName).Results["ip_GetApplicantCVPathDetails"] = row;

            var detail = new ApplicantCvPathDetailManager(User, Proxy, ManagerOptionMode.ContentList).Select(12);

            Assert.Equal(@"\\files\cvs\ann-lee.docx", detail.OriginalPath);
            Assert.Equal(12, StandInDatabase.Named(_databaseName).Calls.Single(c => c.Text == "ip_GetApplicantCVPathDetails").Parameters["AppId"]);
        }
    }
}
