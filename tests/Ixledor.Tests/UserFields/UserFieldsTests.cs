using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessLogic;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Compliance;
using Ixledor.Dramevio.Validators;
using Xunit;

namespace Ixledor.Tests.UserFields
{
    [Collection("The program's static proxy and container")]
    public class UserFieldsTests : IDisposable
    {
        // The program as the log-on leaves it, user 7 logged on.
        private readonly LoggedOnDatabase _database = new LoggedOnDatabase();

        public void Dispose() => _database.Dispose();

        private static IDataProxy Proxy => DataProxy.StaticDataProxy;

        [Fact]
        public void TheSuperManagerSavesFieldsWithTheirAreasAndListValuesAndGivesARecordTheValuesOfItsAreasFields()
        {
            var user = new InstanceUserProxy(new CommonUserObject { Id = 7 });
            var listValues = new UserFieldListValueManager(user, Proxy, ManagerOptionMode.ContentList);
            var fields = new UserFieldSuperManager(new UserFieldManager(user, Proxy, ManagerOptionMode.ContentList), new RecordTableAssociationManager(user, Proxy, ManagerOptionMode.ContentList), listValues);
            IUserField Save(UserField field, params DramevioTableId[] areas)
            {
                fields.CreateUserFieldWorkspace(field);
                return fields.SaveUserField(areas.Select(a => (IRecordTableAssociationPair)new RecordTableAssociationPair { TableId = a }).ToArray());
            }

            var grade = Save(new UserField { Name = "Grade", DataType = DramevioDataType.ShortText }, DramevioTableId.Applicant);
            foreach (var value in new[] { "Gold", "Silver" })
                listValues.CreateWorkSpaceForInsert(new UserFieldListValue { UserFieldId = -1, DataType = DramevioDataType.ShortText, StringValue = value });
            listValues.SaveAll(grade.Id);
            var shoeSize = Save(new UserField { Name = "Shoe size", DataType = DramevioDataType.WholeNumber }, DramevioTableId.Applicant, DramevioTableId.Contact);
            Assert.Contains("failed validation", Assert.ThrowsAny<Exception>(() => Save(new UserField { Name = "Driver", DataType = DramevioDataType.YesNo, BooleanTrueText = "Yes", BooleanFalseText = "YES" }, DramevioTableId.Contact)).Message);
            _database.Table("UserFieldValueForRecord", ("UserFieldId", typeof(int)), ("TableId", typeof(int)), ("RecordId", typeof(int)), ("DataType", typeof(byte)), ("StringValue", typeof(string)))
                .Rows.Add(1, grade.Id, (int)DramevioTableId.Applicant, 11, (byte)DramevioDataType.ShortText, "Gold");

            Assert.Equal(new[] { "Shoe size" }, fields.UserFieldsForArea(DramevioTableId.Contact, 7).Select(f => f.Name));
            Assert.True(fields.ContainsListItems(grade.Id));
            Assert.False(fields.ContainsListItems(shoeSize.Id));
            var record = fields.GetValuesForRecord(new UserFieldValueManager(user, Proxy, ManagerOptionMode.ContentList), DramevioTableId.Applicant, 11, 7);
            Assert.Equal(new[] { ("Grade", "Gold"), ("Shoe size", null) }, record.Cast<UserFieldRecordValue>().Select(v => (v.UserField.Name, v.Value?.StringValue)).OrderBy(v => v.Name));
        }

        [Fact]
        public void ALaterSaveWritesOnlyTheAreasOfTheFieldItSaves()
        {
            var user = new InstanceUserProxy(new CommonUserObject { Id = 7 });
            var fields = new UserFieldSuperManager(new UserFieldManager(user, Proxy, ManagerOptionMode.ContentList), new RecordTableAssociationManager(user, Proxy, ManagerOptionMode.ContentList));
            foreach (var (name, area) in new[] { ("Grade", DramevioTableId.Applicant), ("Shoe size", DramevioTableId.Contact) })
            {
                fields.CreateUserFieldWorkspace(new UserField { Name = name, DataType = DramevioDataType.ShortText });
                fields.SaveUserField(new IRecordTableAssociationPair[] { new RecordTableAssociationPair { TableId = area } });
            }

            Assert.Equal(new[] { (int)DramevioTableId.Applicant, (int)DramevioTableId.Contact }, _database.Database.Calls.Where(c => c.Text == "ip_RecordTableAssociationInsert").Select(c => Convert.ToInt32(c.Parameters["AssociatedTableId"])));
        }

        [Fact]
        public void EachSuperManagerKeepsTheFieldsOfTheManagerItWasGiven()
        {
            var user = new InstanceUserProxy(new CommonUserObject { Id = 7 });
            UserFieldSuperManager Fields(string name)
            {
                var manager = new UserFieldManager(user, Proxy, ManagerOptionMode.ContentList);
                manager.AddItems(new List<IUserField> { new UserField { Id = 1, Name = name } });
                return new UserFieldSuperManager(manager, new RecordTableAssociationManager(user, Proxy, ManagerOptionMode.ContentList));
            }

            var grades = Fields("Grade");
            Fields("Shoe size");

            Assert.Equal(new[] { "Grade" }, grades.UserFieldsForArea(DramevioTableId.TableZero, 7).Select(f => f.Name));
        }

        [Fact]
        public void ASuperManagerMadeFromTheProxiesChecksAFieldsPermissionGroupWithTheUsersPermissionSets()
        {
            var permissions = new PermissionSetManager();
            permissions.AddItems(new List<IPermissionSet> { new PermissionSet { PermissionGroupId = 3, PermissionLevel = PermissionSetLevel.View } });
            IoC.Register<IPermissionSetManager>(permissions);
            var userFields = new UserFieldManager(Proxy, ManagerOptionMode.ContentList);
            userFields.AddItems(new List<IUserField> { new UserField { Id = 4, Name = "Salary", PermissionGroupId = 3, CanView = false }, new UserField { Id = 5, Name = "Bonus", PermissionGroupId = 8, CanView = false } });
            IoC.Register<IUserFieldManager>(userFields);
            var fields = new UserFieldSuperManager(new InstanceUserProxy(new CommonUserObject { Id = 7 }), Proxy);

            Assert.True(fields.CanViewUserField(4, 7));
            Assert.False(fields.CanViewUserField(5, 7));
            Assert.False(fields.CanRemoveUserFieldValue(userFields.ItemById(4)));
        }

        [Fact]
        public void AUserFieldNeedsDistinctYesNoTextsADefaultInItsRangeAndALookupTableItCanPointTo()
        {
            var validator = new UserFieldValidator(new UserFieldManager(Proxy, ManagerOptionMode.ContentList));

            Assert.True(validator.Validate(new UserField { Name = "Driver", DataType = DramevioDataType.YesNo, BooleanTrueText = "Yes", BooleanFalseText = "No" }, WorkspaceAction.New, true));
            Assert.False(validator.Validate(new UserField { Name = "Driver", DataType = DramevioDataType.YesNo, BooleanTrueText = "Yes", BooleanFalseText = "yes" }, WorkspaceAction.New, true));
            Assert.False(validator.Validate(new UserField { Name = "Code", DataType = DramevioDataType.ShortText, MinimumRange = "3", MaximumRange = "10", DefaultValue = "ab" }, WorkspaceAction.New, true));
            Assert.True(validator.Validate(new UserField { Name = "Code", DataType = DramevioDataType.ShortText, MinimumRange = "3", MaximumRange = "10", DefaultValue = "abc" }, WorkspaceAction.New, true));
            Assert.False(validator.Validate(new UserField { Name = "Grade", DataType = DramevioDataType.WholeNumber, MaximumRange = "5", DefaultValue = "6" }, WorkspaceAction.New, true));
            Assert.False(validator.Validate(new UserField { Name = "Owner", DataType = DramevioDataType.Lookup, AssociatedTableId = DramevioTableId.Applicant }, WorkspaceAction.New, true));
            Assert.True(validator.Validate(new UserField { Name = "Owner", DataType = DramevioDataType.Lookup, AssociatedTableId = DramevioTableId.Invoice }, WorkspaceAction.New, true));
            Assert.False(validator.Validate(new UserField { Name = "X", DataType = DramevioDataType.ShortText }, WorkspaceAction.New, true));
        }

        [Fact]
        public void ANameAnotherUserFieldHasIsRefusedWhateverItsCase()
        {
            _database.Table("UserField", ("Name", typeof(string)), ("DataType", typeof(byte))).Rows.Add(7, "Shoe size", (byte)DramevioDataType.WholeNumber);
            var manager = new UserFieldManager(Proxy, ManagerOptionMode.ContentList);
            manager.Select();
            var validator = new UserFieldValidator(manager);

            Assert.False(validator.Validate(new UserField { Name = "SHOE SIZE", DataType = DramevioDataType.WholeNumber }, WorkspaceAction.New, true));
            Assert.True(validator.Validate(new UserField { Id = 7, Name = "Shoe size", DataType = DramevioDataType.WholeNumber }, WorkspaceAction.Edit, true));
        }

        [Fact]
        public void AMergeFieldNameAnotherUserFieldHasIsRefusedRightAfterThatFieldPassed()
        {
            _database.Table("UserField", ("Name", typeof(string)), ("DataType", typeof(byte)), ("MergeFieldName", typeof(string))).Rows.Add(5, "Grade", (byte)DramevioDataType.ShortText, "Grade");
            var validator = new UserFieldValidator(new UserFieldManager(Proxy, ManagerOptionMode.ContentList));

            Assert.True(validator.Validate(new UserField { Id = 5, Name = "Grade", DataType = DramevioDataType.ShortText, IsMergeField = true, MergeFieldName = "Grade" }, WorkspaceAction.Edit, true));
            Assert.False(validator.Validate(new UserField { Id = -1, Name = "Level", DataType = DramevioDataType.ShortText, IsMergeField = true, MergeFieldName = "Grade" }, WorkspaceAction.New, true));
        }

        [Fact]
        public void TheUserFieldsOfAUserAreAskedForWithThatUser()
        {
            new UserFieldManager(Proxy, ManagerOptionMode.ContentList).Select(7);

            Assert.Equal(7, _database.Database.Calls.Single(c => c.Text == "ip_UserFieldSelect").Parameters["UserId"]);
        }

        [Fact]
        public void AValueNeedsTheSlotOfItsFieldsType()
        {
            var validator = new UserFieldValueValidator(new UserFieldValueManager(Proxy, ManagerOptionMode.ContentList));
            UserFieldValue Value(DramevioDataType dataType) => new UserFieldValue { UserFieldId = 3, RecordId = 11, TableId = DramevioTableId.Applicant, DataType = dataType };

            var text = Value(DramevioDataType.ShortText);
            text.StringValue = "";
            Assert.False(validator.Validate(text, WorkspaceAction.New, true));
            text.StringValue = "Blue";
            Assert.True(validator.Validate(text, WorkspaceAction.New, true));
            Assert.False(validator.Validate(Value(DramevioDataType.WholeNumber), WorkspaceAction.New, true));
            Assert.False(validator.Validate(Value(DramevioDataType.Date), WorkspaceAction.New, true));
            Assert.True(validator.Validate(Value(DramevioDataType.Lookup), WorkspaceAction.New, true));
            Assert.False(validator.Validate(Value(DramevioDataType.Unknown), WorkspaceAction.New, true));
        }

        [Fact]
        public void AListValueMustBeSetAndDifferFromTheOtherValuesOfItsField()
        {
            var table = _database.Table("UserFieldListValue", ("UserFieldId", typeof(int)), ("DataType", typeof(byte)), ("StringValue", typeof(string)));
            table.Rows.Add(1, 4, (byte)DramevioDataType.ShortText, "Gold");
            table.Rows.Add(2, 5, (byte)DramevioDataType.ShortText, "Silver");
            var validator = new UserFieldListValueValidator(new UserFieldListValueManager(Proxy, ManagerOptionMode.ContentList));

            Assert.False(validator.Validate(new UserFieldListValue { UserFieldId = 4, DataType = DramevioDataType.ShortText, StringValue = "GOLD" }, WorkspaceAction.New, true));
            Assert.True(validator.Validate(new UserFieldListValue { UserFieldId = 4, DataType = DramevioDataType.ShortText, StringValue = "Silver" }, WorkspaceAction.New, true));
            Assert.True(validator.Validate(new UserFieldListValue { Id = 1, UserFieldId = 4, DataType = DramevioDataType.ShortText, StringValue = "Gold" }, WorkspaceAction.Edit, true));
            Assert.False(validator.Validate(new UserFieldListValue { UserFieldId = 4, DataType = DramevioDataType.ShortText }, WorkspaceAction.New, true));
        }

        [Fact]
        public void ComplianceStatusFollowsLevelVerificationDocumentsAndValue()
        {
            UserFieldValue Value(DramevioDataType dataType) => new UserFieldValue { DataType = dataType, CompliantLevel = CompliantLevel.Person };

            var informational = Value(DramevioDataType.ShortText);
            informational.CompliantLevel = CompliantLevel.Informational;
            Assert.Equal(ComplianceStatus.Informational, UserFieldValueHelper.GetComplianceStatus(informational));

            var unverified = Value(DramevioDataType.ShortText);
            unverified.RequiresVerification = true;
            Assert.Equal(ComplianceStatus.BypassedVerification, UserFieldValueHelper.GetComplianceStatus(unverified));

            var undocumented = Value(DramevioDataType.ShortText);
            undocumented.IsDocumentRequired = true;
            Assert.Equal(ComplianceStatus.NonCompliant, UserFieldValueHelper.GetComplianceStatus(undocumented));

            var listed = Value(DramevioDataType.ShortText);
            listed.UserFieldListValueId = 9;
            Assert.Equal(ComplianceStatus.NonCompliant, UserFieldValueHelper.GetComplianceStatus(listed));
            listed.IsListValueCompliant = true;
            Assert.Equal(ComplianceStatus.Compliant, UserFieldValueHelper.GetComplianceStatus(listed));

            var answer = Value(DramevioDataType.YesNo);
            answer.BoolValue = false;
            answer.CompliantBooleanValue = true;
            Assert.Equal(ComplianceStatus.NonCompliant, UserFieldValueHelper.GetComplianceStatus(answer));

            var range = Value(DramevioDataType.DateRange);
            range.EndDateValue = DateTime.Today;
            Assert.Equal(ComplianceStatus.Expired, UserFieldValueHelper.GetComplianceStatus(range));
            range.EndDateValue = DateTime.Today.AddDays(1);
            Assert.Equal(ComplianceStatus.Compliant, UserFieldValueHelper.GetComplianceStatus(range));
        }
    }
}
