using System;
using System.IO;
using System.Linq;
using System.Text;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.DataProxies.SqlClient;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Documents;
using Ixledor.Dramevio.Validators;
using SqlServer.StandIn;
using Xunit;

namespace Ixledor.Tests.Documents
{
    public class DocumentsTests
    {
        private readonly string _databaseName = "Documents" + Guid.NewGuid().ToString("N");
        private readonly BinaryDataHelper _binaryDataHelper = new BinaryDataHelper("s3cret");

        private DatabaseProxy Proxy => new DatabaseProxy(new ConnectionPoolSqlClient($"Data Source=sql01;Initial Catalog={_databaseName};User ID=ann;Password=s3cret"));

        private DocumentSuperManager Documents(ApplicationDataManager applicationData = null) =>
            new DocumentSuperManager(_binaryDataHelper, applicationData, new InstanceUserProxy(new CommonUserObject { Id = 3, FirstName = "Ann" }), Proxy);

        private System.Data.DataTable Table(string name, params (string Name, Type Type)[] columns)
        {
            var tables = StandInDatabase.Named(_databaseName).Tables.Tables;
            var table = tables.Contains(name) ? tables[name] : tables.Add(name);
            foreach (var column in columns.Where(c => !table.Columns.Contains(c.Name)))
                table.Columns.Add(column.Name, column.Type);
            return table;
        }

        [Fact]
        public void CheckOutWritesTheStoredFileAndCheckInStoresTheEditedFileAsTheNewVersion()
        {
            var applicationData = new ApplicationDataManager(Guid.NewGuid(), 3, null);
            var document = Table("Document", ("Id", typeof(int)), ("Name", typeof(string)), ("FileName", typeof(string)), ("FileExtension", typeof(string)), ("DocumentFileId", typeof(int)), ("CategoryListItemId", typeof(int)), ("CheckedOutUserId", typeof(int)), ("CheckedOutLocalFilePath", typeof(string)));
            document.Rows.Add(5, "CV", "cv.txt", ".txt", 9, 4);
            var files = Table("DocumentFile", ("Id", typeof(int)), ("DocumentId", typeof(int)), ("FileContent", typeof(byte[])), ("FileDateTime", typeof(DateTime)));
            files.Columns["Id"].AutoIncrement = true;
            files.Columns["Id"].AutoIncrementSeed = 10;
            files.Rows.Add(9, 5, _binaryDataHelper.Pack(Encoding.UTF8.GetBytes("first draft"), true, true), new DateTime(2024, 1, 2));

            var checkedOut = Documents(applicationData).CheckOutDocument(5, "editing");

            var path = checkedOut.CheckedOutLocalFilePath;
            Assert.StartsWith(applicationData.DocumentCheckoutFolderPath, path);
            Assert.Equal("first draft", File.ReadAllText(path));
            Assert.Equal(new DateTime(2024, 1, 2), File.GetLastWriteTime(path));
            Assert.Equal(DocumentActivityType.CheckedOut, (DocumentActivityType)Convert.ToByte(Table("DocumentActivityHistory").Rows[0]["ActivityType"]));

            File.WriteAllText(path, "second draft");
            // The database reports the check-out that its activity row records.
            document.Rows[0]["CheckedOutUserId"] = 3;
            document.Rows[0]["CheckedOutLocalFilePath"] = path;
            var checkedIn = Documents(applicationData).CheckInDocument(5, "edited");

            Assert.NotNull(checkedIn);
            Assert.False(checkedIn.IsCheckedOut);
            Assert.False(File.Exists(path));
            var version = files.Rows.Cast<System.Data.DataRow>().Single(r => (int)r["Id"] == checkedIn.DocumentFileId);
            Assert.Equal("second draft", Encoding.UTF8.GetString(_binaryDataHelper.UnPack((byte[])version["FileContent"])));
            Assert.Equal(checkedIn.DocumentFileId, Convert.ToInt32(document.Rows[0]["DocumentFileId"]));
        }

        [Fact]
        public void DocumentsOfARecordRemovedForTheBatchAreDeletedWhenTheBatchCommits()
        {
            var document = Table("Document", ("Id", typeof(int)), ("Name", typeof(string)), ("FileName", typeof(string)), ("DocumentFileId", typeof(int)), ("CategoryListItemId", typeof(int)));
            document.Rows.Add(5, "CV", "cv.txt", 9, 4);
            Table("DocumentFile", ("Id", typeof(int)), ("DocumentId", typeof(int)), ("FileContent", typeof(byte[]))).Rows.Add(9, 5, _binaryDataHelper.Pack(Encoding.UTF8.GetBytes("cv"), true, true));
            var links = Table("DocumentRecordLink", ("Id", typeof(int)), ("DocumentId", typeof(int)), ("TableId", typeof(int)), ("RecordId", typeof(int)), ("IsPrimary", typeof(bool)));
            links.Rows.Add(2, 5, (int)DramevioTableId.Applicant, 12, true);
            var documents = Documents();
            documents.DocumentRecordLinkManager.Select(DramevioTableId.Applicant, 12);

            documents.RemoveAll(DramevioTableId.Applicant, 12, false);

            Assert.True(documents.CommitAllItems());
            Assert.Empty(document.Rows);
            Assert.Empty(links.Rows);
        }

        [Fact]
        public void DocumentsSelectedByACategoryAreOnlyThatCategorys()
        {
            var document = Table("Document", ("Id", typeof(int)), ("Name", typeof(string)), ("CategoryListItemId", typeof(int)));
            document.Rows.Add(5, "CV", 4);
            document.Rows.Add(6, "Passport", 7);

            var selected = new DocumentManager(_binaryDataHelper, new InstanceUserProxy(new CommonUserObject { Id = 3 }), Proxy, ManagerOptionMode.Select).Select(categoryListItemId: 7);

            Assert.Equal(new[] { "Passport" }, selected.Select(d => d.Name));
        }

        [Fact]
        public void DocumentsOfATypeSelectedByACategoryAskForThatCategory()
        {
            new DocumentManager(_binaryDataHelper, new InstanceUserProxy(new CommonUserObject { Id = 3 }), Proxy, ManagerOptionMode.Select).SelectDocumentOfType(DramevioTableId.Applicant, 12, DocumentType.Image, 7);

            var sent = StandInDatabase.Named(_databaseName).Calls.Single(c => c.Text == "ip_DocumentOfTypeBasicSelect").Parameters;
            Assert.Equal((12, (int)DocumentType.Image, 7), (sent["RecordId"], sent["DocumentType"], sent["CategoryListItemId"]));
        }

        [Fact]
        public void ADocumentNeedsANameAShortDescriptionAndACategory()
        {
            var validator = new DocumentValidator(Documents().DocumentManager);
            Document Good() => new Document { Name = "CV", FileName = "cv.docx", CategoryListItemId = 4 };

            Assert.True(validator.Validate(Good(), WorkspaceAction.New, true));
            var unnamed = Good();
            unnamed.Name = "";
            var longDescription = Good();
            longDescription.Description = new string('d', (int)AppMaxCharters.DocumentDescription + 1);
            var uncategorised = Good();
            uncategorised.CategoryListItemId = null;
            foreach (var bad in new[] { unnamed, longDescription, uncategorised })
                Assert.False(validator.Validate(bad, WorkspaceAction.New, true));
        }

        [Fact]
        public void AnActivityNeedsAKindAndAFileVersionAndAFileVersionNeedsItsContent()
        {
            var documents = Documents();
            var activities = new DocumentActivityHistoryValidator(documents.DocumentActivityHistoryManager);
            DocumentActivityHistory Activity(DocumentActivityType type) => new DocumentActivityHistory { DocumentId = 5, DocumentFileId = 9, ActivityType = type, MachineName = "pc1", Details = "opened" };

            Assert.True(activities.Validate(Activity(DocumentActivityType.Opened), WorkspaceAction.New, true));
            Assert.False(activities.Validate(Activity(DocumentActivityType.None), WorkspaceAction.New, true));
            var noVersion = Activity(DocumentActivityType.Opened);
            noVersion.DocumentFileId = null;
            Assert.False(activities.Validate(noVersion, WorkspaceAction.New, true));

            var files = new DocumentFileValidator(documents.DocumentFileManager);
            var file = new DocumentFile { DocumentId = 5, FileDateTime = DateTime.Now, FileSize = 4 };
            Assert.False(files.Validate(file, WorkspaceAction.New, true));
            file.FileContent = new byte[] { 1, 2, 3, 4 };
            Assert.True(files.Validate(file, WorkspaceAction.New, true));
        }

        [Fact]
        public void NewDocumentsAreSavedWithTheirFilesAndAnApplicantsDocumentsAreReadBackWithTheirContent()
        {
            var documents = Documents();
            bool Attach(string name, int? categoryListItemId, string content) =>
                documents.AttachNewDocument(documents.DocumentManager.CreateWorkSpaceForInsert(new Document { Name = name, CategoryListItemId = categoryListItemId }), name.ToLower() + ".txt",
                    Encoding.UTF8.GetBytes(content), new DateTime(2024, 3, 4), null, tableId: DramevioTableId.Applicant, recordId: 12);

            Assert.True(Attach("CV", 4, "Ann Lee, developer"));
            Assert.True(Attach("Passport", 5, "P<GBRLEE<<ANN"));
            Assert.ThrowsAny<Exception>(() => Attach("Notes", null, "no category"));

            var forApplicant = new DocumentManager(_binaryDataHelper, new InstanceUserProxy(new CommonUserObject { Id = 3 }), Proxy, ManagerOptionMode.Select).Select(DramevioTableId.Applicant, 12, 3);
            Assert.Equal(new[] { "CV", "Passport" }, forApplicant.Select(d => d.Name));
            var passport = forApplicant.Last();
            Assert.Equal((".txt", 13L), (passport.FileExtension, Convert.ToInt64(Table("DocumentFile").Rows[1]["FileSize"])));
            // Stored packed, read back as it was.
            Assert.Equal("P<GBRLEE<<ANN", Encoding.UTF8.GetString(Documents().LoadDocumentFileContent(passport.Id)));
            Assert.NotEqual(Encoding.UTF8.GetBytes("P<GBRLEE<<ANN"), (byte[])Table("DocumentFile").Rows[1]["FileContent"]);
        }

        [Fact]
        public void AfterALogOnToAnotherDatabaseOrAsAnotherUserTheFoldersAreThatDatabasesAndUsers()
        {
            var applicationData = new ApplicationDataManager(Guid.NewGuid(), 3, null);
            string[] UserFolders() => new[] { applicationData.UserCacheRootFolderPath, applicationData.UserDocumentRootFolderPath, applicationData.DocumentCheckoutFolderPath, applicationData.DocumentDownloadPath, applicationData.NewRecordCacheRootFolder };
            string[] Folders() => UserFolders().Concat(new[] { applicationData.GlobalCacheCommunityPostImageFolderPath, applicationData.OutlookRootFolderPath, applicationData.OutlookSpoolFolder, applicationData.OutlookCacheFolderPath, applicationData.OutlookTempFolderPath,
                applicationData.OutlookIncomingFolderPath, applicationData.OutlookOutgoingFolderPath, applicationData.OutlookSentItemsFolderPath, applicationData.DramevioApplicationFolderPath, applicationData.TempFolderPath }).ToArray();
            Folders();

            applicationData.UpdateCredential(new Credential { DatabaseGuid = Guid.NewGuid(), UserId = 4 });
            Assert.All(Folders(), folder => Assert.StartsWith(applicationData.Dramevio9Folder, folder));
            Assert.All(UserFolders(), folder => Assert.StartsWith(applicationData.UserRootFolderPath, folder));
            Assert.EndsWith("0004", applicationData.OutlookOutgoingFolderPath);

            applicationData.SetNewUserId(5);
            Assert.All(UserFolders(), folder => Assert.StartsWith(applicationData.UserRootFolderPath, folder));
            Assert.EndsWith("0005", applicationData.OutlookOutgoingFolderPath);
            Assert.EndsWith("0005", applicationData.OutlookSentItemsFolderPath);
        }
    }
}
