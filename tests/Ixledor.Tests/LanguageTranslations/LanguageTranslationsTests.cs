using System;
using System.IO;
using System.Linq;
using Ixledor.Common.DataProxies.SqlClient;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Language.BusinessObjects;
using Ixledor.Dramevio.Validators;
using SqlServer.StandIn;
using Xunit;

namespace Ixledor.Tests.LanguageTranslations
{
    public class LanguageTranslationsTests
    {
        [Fact]
        public void ALanguageSavedAsXmlReadsBackWithItsKeysAndTexts()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            var texts = new ILanguageTranslatedText[]
            {
                new LanguageTranslatedText { LanguageKey = "Language.Button.Save", Text = "Speichern" },
                new LanguageTranslatedText { LanguageKey = "Language.Label.Street", Text = "Straße & Ort <1>" }
            };

            try
            {
                Assert.True(LanguageResources.SaveXmlLanguage(texts, "Recruit", "sql01", path));
                var read = LanguageResources.ReadXmlLanguage(path);

                Assert.Equal("sql01", read.ServerName);
                Assert.Equal("Recruit", read.DatabaseName);
                Assert.Equal(new[] { "Language.Button.Save", "Language.Label.Street" }, read.Resources.Select(r => r.DecodedKey));
                Assert.Equal(new[] { "Speichern", "Straße & Ort <1>" }, read.Resources.Select(r => r.DecodedValue));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void AMissingFileReadsAsNoLanguageAndATextlessEntryIsNotSaved()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");

            Assert.Null(LanguageResources.ReadXmlLanguage(path));
            Assert.False(LanguageResources.SaveXmlLanguage(new ILanguageTranslatedText[] { new LanguageTranslatedText { LanguageKey = "Language.Button.Save" } }, "Recruit", "sql01", path));
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void ATranslationNeedsANameAndTagAndANameNoOtherTranslationHas()
        {
            var databaseName = "Languages" + Guid.NewGuid().ToString("N");
            var table = StandInDatabase.Named(databaseName).Tables.Tables.Add("LanguageTranslation");
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("LocalTag", typeof(string));
            table.Rows.Add(1, "German", "de-DE");
            var manager = new LanguageTranslationManager(new DatabaseProxy(new ConnectionPoolSqlClient($"Data Source=sql01;Initial Catalog={databaseName};User ID=ann;Password=s3cret")), ManagerOptionMode.ContentList);
            var validator = new LanguageTranslationValidator(manager);

            Assert.True(validator.Validate(new LanguageTranslation { Name = "French", LocalTag = "fr-FR" }, WorkspaceAction.New, true));
            Assert.False(validator.Validate(new LanguageTranslation { Name = " german ", LocalTag = "de-AT" }, WorkspaceAction.New, true));
            Assert.True(validator.Validate(new LanguageTranslation { Id = manager.Items.Single().Id, Name = "German", LocalTag = "de-CH" }, WorkspaceAction.Edit, true));
            Assert.False(validator.Validate(new LanguageTranslation { Name = "French", LocalTag = " " }, WorkspaceAction.New, true));
        }
    }
}
