using System;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.DataProxies.SqlClient;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Compliance.BusinessLogic;
using Ixledor.Dramevio.Compliance.BusinessObjects;
using Ixledor.Dramevio.Compliance.Validators;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Compliance;
using Xunit;

namespace Ixledor.Tests.Compliance
{
    public class ComplianceTests
    {
        private static InstanceUserProxy User => new InstanceUserProxy(new CommonUserObject { Id = 3 });

        [Fact]
        public void AnItemHangsOffAPersonPlacementCompanyOrJobListAndAnIndustryItemNeedsItsIndustry()
        {
            var validator = new ComplianceItemValidator(new ComplianceItemManager(User, null, ManagerOptionMode.ContentList));

            Assert.True(validator.Validate(new ComplianceItem { ParentTableId = DramevioTableId.Placement, ParentRecordId = 4 }, WorkspaceAction.New, true));
            Assert.False(validator.Validate(new ComplianceItem { ParentTableId = DramevioTableId.Company, ParentRecordId = 4 }, WorkspaceAction.New, true));
            Assert.False(validator.Validate(new ComplianceItem { ParentTableId = DramevioTableId.Job, IsIndustry = true }, WorkspaceAction.Edit, true));
            Assert.Equal("SelectedIndustry", validator.FirstExceptionPropertyName());
        }

        [Fact]
        public void APersonCannotBeSentASecondOpenRequestByTheSameUser()
        {
            var manager = new ComplianceRequestManager(User, null, ManagerOptionMode.ContentList);
            manager.AddItem(new ComplianceRequest { Id = 1, SourceTableId = DramevioTableId.PersonnelList, SourceRecordId = 8, TargetTableId = DramevioTableId.Placement, TargetRecordId = 2, RequestedUserId = 3 });
            var validator = new ComplianceRequestValidator(manager);
            ComplianceRequest Request() => new ComplianceRequest { SourceTableId = DramevioTableId.PersonnelList, SourceRecordId = 8, TargetTableId = DramevioTableId.Placement, TargetRecordId = 2, RequestedUserId = 3 };

            Assert.False(validator.Validate(Request(), WorkspaceAction.New, true));
            manager.Items[0].CompletedDateTime = DateTime.Today;
            Assert.True(validator.Validate(Request(), WorkspaceAction.New, true));
            var unsent = Request();
            unsent.RequestedUserId = 0;
            Assert.False(validator.Validate(unsent, WorkspaceAction.New, true));
        }

        [Fact]
        public void AVerificationIsNotSavedStartedAndAnAssignmentPointsAtARequestJobOrPlacement()
        {
            var verifications = new ComplianceVerificationHistoryValidator(new ComplianceVerificationHistoryManager(User, null, ManagerOptionMode.ContentList));
            Assert.False(verifications.Validate(new ComplianceVerificationHistory { VerificationStatus = ComplianceVerificationStatus.Started }, WorkspaceAction.New, true));
            Assert.True(verifications.Validate(new ComplianceVerificationHistory { VerificationStatus = ComplianceVerificationStatus.Verified }, WorkspaceAction.New, true));

            var assignments = new ComplianceAssignmentScenarioValidator(new ComplianceAssignmentScenarioManager(User, null, ManagerOptionMode.ContentList));
            Assert.False(assignments.Validate(new ComplianceAssignmentScenario { PersonId = 8, AssignedUserId = 3 }, WorkspaceAction.New, true));
            Assert.True(assignments.Validate(new ComplianceAssignmentScenario { PersonId = 8, AssignedUserId = 3, JobId = 5 }, WorkspaceAction.New, true));
        }

        [Fact]
        public void ThePlacementsItemsAreSavedAndReadBackInTheOrderOfTheirKindAndASecondOfAKindIsADuplicate()
        {
            var proxy = new DatabaseProxy(new ConnectionPoolSqlClient("Data Source=sql01;Initial Catalog=Compliance" + Guid.NewGuid().ToString("N")));
            var items = new ComplianceItemManager(User, proxy, ManagerOptionMode.WriteThrough);

            Assert.True(items.CreateBaseItem(DramevioTableId.Placement, 4, "Two references", ComplianceRequiredOption.Reference, ComplianceItemGroupOption.All));
            Assert.True(items.CreateBaseItem(DramevioTableId.Placement, 4, "Start date", ComplianceRequiredOption.Date, ComplianceItemGroupOption.All));
            Assert.ThrowsAny<Exception>(() => items.CreateBaseItem(DramevioTableId.Company, 4, "Insurance", ComplianceRequiredOption.Date, ComplianceItemGroupOption.All));

            var stored = new ComplianceItemManager(User, proxy, ManagerOptionMode.WriteThrough);
            Assert.Equal(new[] { "Start date", "Two references" }, stored.Select(DramevioTableId.Placement, 4, false, false).Select(i => i.GroupName));
            Assert.Equal(ComplianceItemDuplicationStatus.FieldHasDuplicates, stored.GetDuplicationState(new ComplianceItem { ParentTableId = DramevioTableId.Placement, ParentRecordId = 4, ComplianceItemType = ComplianceRequiredOption.Reference }));
            Assert.Equal(ComplianceItemDuplicationStatus.NoDuplicates, stored.GetDuplicationState(new ComplianceItem { ParentTableId = DramevioTableId.Placement, ParentRecordId = 5, ComplianceItemType = ComplianceRequiredOption.Reference }));
        }

        [Fact]
        public void ARetentionPolicyFromAWebFormNeedsNoDocumentAndOneFromAnotherSourceDoes()
        {
            var validator = new Ixledor.Dramevio.Validators.RecordRetentionPolicyValidator(null);
            Ixledor.Dramevio.BusinessObjects.RecordRetentionPolicy Policy(PersonConsentRecordSource source, int? documentId) => new Ixledor.Dramevio.BusinessObjects.RecordRetentionPolicy
                { TableId = DramevioTableId.Person, RecordId = 8, RetentionPolicy = (PersonConsentOption)1, PolicySource = source, DocumentId = documentId };

            Assert.True(validator.Validate(Policy(PersonConsentRecordSource.WebForm, null), WorkspaceAction.New, true));
            Assert.True(validator.Validate(Policy((PersonConsentRecordSource)2, 12), WorkspaceAction.New, true));
            Assert.False(validator.Validate(Policy((PersonConsentRecordSource)2, null), WorkspaceAction.New, true));
            Assert.Equal("DocumentId", validator.FirstExceptionPropertyName());
            Assert.False(validator.Validate(Policy((PersonConsentRecordSource)2, 0), WorkspaceAction.New, true));
        }
    }
}
