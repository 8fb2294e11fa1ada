using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Transactions;
using Ixledor.Common.Api.BusinessObjects.IxledorApi.BusinessObjects;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.BusinessObjects.Helpers;
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.BusinessObjects.Workspace;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.Helpers;
using Xunit;

namespace Ixledor.Tests.BusinessObjects
{
    public interface IThing : ICommonBusinessObject
    {
        string Name { get; set; }
        string Code { get; set; }
        decimal Amount { get; set; }
        string Status { get; set; }
        string FilePath { get; set; }
    }

    public class Thing : CommonBusinessObject, IThing
    {
        public string Name { get; set; }
        public string Code { get; set; }
        public decimal Amount { get; set; }
        public string Status { get; set; }
        public string FilePath { get; set; }
    }

    public class ThingValidator : BaseDataValidator<IThing>
    {
        public ThingValidator() : base(null)
        {
        }
    }

    public class BusinessObjectsTests
    {
        private static Credential NewCredential() => new Credential { ServerName = "sql01", DatabaseName = "Dramevio", UserName = "ann", Password = "s3cret", UserId = 12 };

        [Fact]
        public void CredentialGivesItsConnectionString()
        {
            var direct = new SqlConnectionStringBuilder(NewCredential().GetConnectionString());
            Assert.Equal(new[] { "sql01", "Dramevio", "ann", "s3cret" }, new[] { direct.DataSource, direct.InitialCatalog, direct.UserID, direct.Password });
            Assert.EndsWith(" (Direct)", direct.ApplicationName);

            var cloud = NewCredential();
            cloud.LoginUsingInternet = true;
            var prefixed = new SqlConnectionStringBuilder(cloud.GetConnectionString(true, true, "hash", 30));
            Assert.EndsWith(" (Web)", prefixed.ApplicationName);
            Assert.Equal("Dramevio_ann", prefixed.UserID);
            Assert.NotEqual("s3cret", prefixed.Password);
            Assert.Equal(30, prefixed.ConnectTimeout);
        }

        [Fact]
        public void CredentialPackedAsTheLaunchArgumentReadsBackEqual()
        {
            var credential = NewCredential();

            var argument = Credential.CredentialAsBase64(credential, null);

            Assert.True(new BinaryDataHelper(Credential.DefaultCommandPassword).IsPacked(argument));
            var read = Credential.GetCredentialFromStartUpArguments(new[] { argument });
            Assert.True(credential.IsTheSame(read));
            Assert.Equal(new object[] { "s3cret", 12 }, new object[] { read.Password, ((Credential)read).UserId });
            Assert.Null(Credential.GetCredentialFromStartUpArguments(new[] { argument, argument }));
        }

        [Fact]
        public void LoginSwitchesParseIntoACredential()
        {
            var args = CredentialHelper.LoginDetailsToArgs("sql01", "Dramevio", "ann", "s3cret").Split(' ');

            var credential = CredentialHelper.ArgsToCredential(args);

            Assert.Equal(new[] { "sql01", "Dramevio", "ann", "s3cret" }, new[] { credential.ServerName, credential.DatabaseName, credential.UserName, credential.Password });
            Assert.Equal("x", CredentialHelper.ArgsToCredential(new[] { "/un:x", "/dn:y", "/pw" }).UserName);
            Assert.Null(CredentialHelper.ArgsToCredential(new[] { "/SN:sql01", "/DN:Dramevio" }).ServerName);
        }

        [Fact]
        public void EachValidatorKindRefusesABadObjectAndPassesAGoodOne()
        {
            var file = Path.GetTempFileName();
            var validator = new ThingValidator();
            validator.Add(new RequiredValidator(nameof(IThing.Name), null, ValidationAction.All));
            validator.Add(new StringLengthValidator(nameof(IThing.Code), null, ValidationAction.All, 2, 5));
            validator.Add(new RangeValidator(nameof(IThing.Amount), null, ValidationAction.All, 1, 10));
            validator.Add(new EqualsValidator(nameof(IThing.Status), ValidationAction.All, EqualValidationOption.IsEqualTo, new object[] { "A", "B" }));
            validator.Add(new FileExistsValidator(nameof(IThing.FilePath), ValidationAction.All));

            var good = new Thing { Name = "Ann", Code = "AB1", Amount = 10, Status = "B", FilePath = file };
            var bad = new Thing { Name = " ", Code = "ABCDEF", Amount = 11, Status = "C", FilePath = file + ".missing" };

            Assert.True(validator.Validate(good, WorkspaceAction.New, true));
            Assert.Empty(validator.Exceptions);
            Assert.False(validator.Validate(bad, WorkspaceAction.New, true));
            Assert.Equal(new[] { ValidationType.Required, ValidationType.StringLength, ValidationType.Range, ValidationType.Equals, ValidationType.FileExists }, validator.Exceptions.Cast<ValidationException>().Select(e => e.Type).ToArray());
            Assert.Equal(nameof(IThing.Name), validator.FirstExceptionPropertyName());
            File.Delete(file);
        }

        [Fact]
        public void ARangeRuleChecksALongOrADoubleValueInsteadOfThrowing()
        {
            var range = new RangeValidator(nameof(IThing.Amount), null, ValidationAction.All, 1, 10);

            Assert.True(range.Validate(10L));
            Assert.False(range.Validate(10.5d));
        }

        [Fact]
        public void ShortValidatorFormsRefuseTheUnsetValueOnEverySaveAndWaitForTheCommitWhenAsked()
        {
            var validator = new ThingValidator();
            validator.Add(new EqualsValidator(nameof(IThing.Status), "None"));
            validator.Add(new EqualsValidator(nameof(IThing.Name), null, ValidationAction.All, EqualValidationOption.AreEquals, "NotDefined"));
            validator.Add(new StringLengthValidator(nameof(IThing.FilePath), 0, 3));
            validator.Add(new RequiredValidator(nameof(IThing.Code), true));
            var thing = new Thing { Status = "None", Name = "NotDefined", FilePath = "long" };

            Assert.False(validator.Validate(thing, WorkspaceAction.Edit, true, false));
            Assert.Equal(new[] { ValidationType.Equals, ValidationType.Equals, ValidationType.StringLength }, validator.Exceptions.Cast<ValidationException>().Select(e => e.Type).ToArray());
            thing.Status = "Open";
            thing.Name = "Ann";
            thing.FilePath = "ok";
            Assert.True(validator.Validate(thing, WorkspaceAction.New, true, false));
            Assert.False(validator.Validate(thing, WorkspaceAction.New, true, true));
        }

        [Fact]
        public void ValidationRulesApplyByActionCommitAndPropertyName()
        {
            var validator = new ThingValidator();
            validator.Add(new RequiredValidator(nameof(IThing.Name), null, ValidationAction.Insert));
            validator.Add(new RequiredValidator(nameof(IThing.Code), null, ValidationAction.All, ignoreUntilCommit: true));
            var thing = new Thing();

            Assert.True(validator.Validate(thing, WorkspaceAction.Edit));
            Assert.True(validator.Validate(thing, WorkspaceAction.Edit, true, false));
            Assert.False(validator.Validate(thing, WorkspaceAction.New, true, true));
            Assert.Equal(2, validator.FailCount);
            Assert.False(validator.Validate(thing, WorkspaceAction.New, false, true));
            Assert.Equal(1, validator.FailCount);

            validator.Add(new RequiredValidator("Missing", null, ValidationAction.All));
            thing.Id = 3;
            thing.Name = thing.Code = "x";
            Assert.Throws<Exception>(() => validator.Validate(thing, WorkspaceAction.Edit));
        }

        [Fact]
        public void WorkspaceCommitsAndRollsBackWithItsTransaction()
        {
            var source = new Thing { Id = 7, Name = "Old" };
            var item = new Thing { Id = 7, Name = "New" };
            var workspace = new Workspace<IThing>(source, item, WorkspaceAction.Add) { OnSaveHandler = (ws, remove) => ws.Item.Name != "Refused" };

            using (new TransactionScope())
            {
                Assert.True(workspace.Commit());
                Assert.Equal(WorkspaceAction.Edit, workspace.Mode);
            }
            Assert.Equal(new object[] { "Old", WorkspaceAction.Add, false }, new object[] { item.Name, workspace.Mode, workspace.IsCommitted });

            item.Name = "New";
            using (var scope = new TransactionScope())
            {
                Assert.True(workspace.Commit());
                scope.Complete();
            }
            Assert.Equal(new object[] { "New", true }, new object[] { source.Name, workspace.IsCommitted });

            item.Name = "Refused";
            Assert.False(workspace.Commit());
            Assert.Equal("New", source.Name);
        }

        [Fact]
        public void PartitionMetaDataHoldsTheByteCountsOfAPartitionLargerThan2Gb()
        {
            var partition = "{\"Name\":\"C:\\\\\",\"TotalSizeBytes\":500107862016,\"TotalFreeSpaceBytes\":250053931008,\"AvailableFreeSpace\":249000000000}".Deserialise<PartitionMetaData>();

            Assert.Equal(new long[] { 500107862016, 250053931008, 249000000000 }, new long[] { partition.TotalSizeBytes, partition.TotalFreeSpaceBytes, partition.AvailableFreeSpace });
            Assert.Equal(500107862016, partition.Serialise().Deserialise<PartitionMetaData>().TotalSizeBytes);
        }

        [Fact]
        public async Task ApplicationInstanceCounterTakesRemovesFromAnotherThreadWhileAddingToTheSameId()
        {
            var id = Guid.NewGuid().ToString();
            var adding = true;
            var finalizer = Task.Run(() =>
            {
                while (Volatile.Read(ref adding))
                {
                    ApplicationInstanceCounter.RemoveInstance(id, Guid.Empty);
                }
            });

            for (var i = 0; i < 3000; i++)
            {
                var instanceId = Guid.NewGuid();
                ApplicationInstanceCounter.AddInstance(id, instanceId);
                ApplicationInstanceCounter.RemoveInstance(id, instanceId);
            }
            Volatile.Write(ref adding, false);
            await finalizer;

            var statistic = ApplicationInstanceCounter.GetCurrentData().Single(s => s.Id == id);
            Assert.Equal(new[] { 3000, 3000, 0 }, new[] { statistic.Created, statistic.Destroyed, statistic.Active });
        }

        [Fact]
        public void ACalculateWorkspaceActionGivesACalculateEventNotACancel()
        {
            Assert.Equal(BusinessObjectEvent.Calculate, DramevioEnumHelper.WorkspaceActionToBusinessObjectEvent(WorkspaceAction.Calculate));
        }
    }
}
