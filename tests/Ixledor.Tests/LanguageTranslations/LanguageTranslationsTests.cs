using System;
using System.IO;
using System.Linq;
using Ixledor.Common.BusinessObjects;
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
        public void SavingATranslationInsertsChangedTextsAndDeletesThoseClearedOrLeftAsTheSource()
        {
            var databaseName = "Translations" + Guid.NewGuid().ToString("N");
            var database = StandInDatabase.Named(databaseName);
            var strings = LoggedOnDatabase.Table(database, "LanguageString", ("LanguageKey", typeof(string)), ("Text", typeof(string)), ("TranslatedText", typeof(string)), ("LanguageTranslatedTextId", typeof(int)));
            strings.Rows.Add(1, "Language.Button.Save", "Save", null, null);
            strings.Rows.Add(2, "Language.Button.Cancel", "Cancel", "Abbrechen", 20);
            strings.Rows.Add(3, "Language.Label.Street", "Street", "Straße", 21);
            var texts = LoggedOnDatabase.Table(database, "LanguageTranslatedText", ("LanguageTranslationId", typeof(int)), ("LanguageStringId", typeof(int)), ("Text", typeof(string)));
            texts.Rows.Add(20, 5, 2, "Abbrechen");
            texts.Rows.Add(21, 5, 3, "Straße");
            var languages = new LanguageSuperManager(new InstanceUserProxy(new CommonUserObject { Id = 4 }), new DatabaseProxy(new ConnectionPoolSqlClient($"Data Source=sql01;Initial Catalog={databaseName};User ID=ann;Password=s3cret")), ManagerOptionMode.ContentList);

            var german = languages.LanguageStringManager.Select(5).ToList();
            german[0].TranslatedText = "Speichern";
            german[1].TranslatedText = " Cancel ";
            german[2].TranslatedText = "Strasse";
            Assert.True(languages.SaveTranslatedText(5, german));
            Assert.Contains("failed validation", Assert.ThrowsAny<Exception>(() => languages.SaveTranslatedText(0, german.Take(1).ToList())).Message);

            Assert.Equal(new[] { (1, "Speichern"), (3, "Strasse") }, languages.LanguageTranslatedTextManager.Select(5).Select(t => (t.LanguageStringId, t.Text)).OrderBy(t => t.LanguageStringId));
        }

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
            var table = LoggedOnDatabase.Table(StandInDatabase.Named(databaseName), "LanguageTranslation", ("Name", typeof(string)), ("LocalTag", typeof(string)));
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
