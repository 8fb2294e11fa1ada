using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure.TemplateMerge;
using Ixledor.Integrations.Microsoft.Word;
using Ixledor.Integrations.Microsoft.Word.InteropWrapper.Classes;
using Xunit;

namespace Ixledor.Tests.Word
{
    public class WordManagerTests
    {
        private readonly WordManager _wordManager = new WordManager();

        // A blank document from the part's own template, with the given paragraphs before its
        // section properties.
        private MemoryStream CreateDocument(params OpenXmlElement[] paragraphs)
        {
            var stream = new MemoryStream();
            _wordManager.Create(stream);
            using (var document = WordprocessingDocument.Open(stream, true))
            {
                var body = document.MainDocumentPart.Document.Body;
                foreach (var paragraph in paragraphs)
                {
                    body.InsertBefore(paragraph, body.GetFirstChild<SectionProperties>());
                }
                document.MainDocumentPart.Document.Save();
            }
            stream.Position = 0;
            return stream;
        }

        private static Paragraph Text(string text) => new Paragraph(new Run(new Text(text)));

        private static Paragraph MergeField(string prefix, string name) =>
            new Paragraph(new Run(new Text(prefix) { Space = SpaceProcessingModeValues.Preserve }), new SimpleField(new Run(new Text($"«{name}»"))) { Instruction = $" MERGEFIELD {name} " });

        private static WordMergeField TextValue(string name, string value) =>
            new WordMergeField(name) { MergeFieldContentValue = new MergeFieldContentValue { ContentType = MergeFieldContentType.PlainText, TextValue = value } };

        [Fact]
        public void MailMergeReplacesMergeFieldsWithTheRecordsValues()
        {
            var template = Path.GetTempFileName();
            File.WriteAllBytes(template, CreateDocument(MergeField("Dear ", "FirstName"), Text("Regards")).ToArray());
            Assert.Equal(new[] { "FirstName" }, _wordManager.GetMailMergeFields(template).Select(i => i.Name));

            _wordManager.RunMailMergeFields(template, new[] { TextValue("FirstName", "Ann") });

            Assert.Equal("Dear Ann\r\nRegards", WordManager.ExtractPlainText(template));
            Assert.Empty(_wordManager.GetMailMergeFields(template));
            File.Delete(template);
        }

        [Fact]
        public void RenamingMergeFieldsByPathRenamesOnlyTheGivenFieldsInTheFile()
        {
            var template = Path.GetTempFileName();
            File.WriteAllBytes(template, CreateDocument(MergeField("Dear ", "FirstName"), MergeField("of ", "Company")).ToArray());

            Assert.Equal(new[] { "GivenName" }, _wordManager.RenameMailMergeFields(template, new Dictionary<string, string> { ["FirstName"] = "GivenName" }, false));

            Assert.Equal(new[] { "GivenName", "Company" }, _wordManager.GetMailMergeFields(template).Select(i => i.Name));
            File.Delete(template);
        }

        [Fact]
        public void MailMergeDropsFieldsWithoutValueAndTurnsValueLinesIntoBreaks()
        {
            var template = CreateDocument(MergeField("Address: ", "Address"), MergeField("Phone: ", "Phone"));

            _wordManager.RunMailMergeFields(template, new[] { TextValue("Address", "1 High St\r\n\r\nLeeds") });

            Assert.Equal("Address: 1 High St\r\nLeeds\r\nPhone:", WordManager.ExtractPlainText(template.ToArray()));
        }

        [Fact]
        public void MailMergeJoinsAFieldCodeSplitOverSeveralRuns()
        {
            var paragraph = new Paragraph(
                new Run(new Text("Hello ") { Space = SpaceProcessingModeValues.Preserve }),
                new Run(new FieldChar { FieldCharType = FieldCharValues.Begin }),
                new Run(new FieldCode(" MERGE") { Space = SpaceProcessingModeValues.Preserve }),
                new Run(new FieldCode("FIELD Surname ") { Space = SpaceProcessingModeValues.Preserve }),
                new Run(new FieldChar { FieldCharType = FieldCharValues.Separate }),
                new Run(new Text("«Surname»")),
                new Run(new FieldChar { FieldCharType = FieldCharValues.End }));
            var template = CreateDocument(paragraph);

            Assert.Equal(new[] { "Surname" }, _wordManager.GetMailMergeFields(new MemoryStream(template.ToArray())).Select(i => i.Name));

            _wordManager.RunMailMergeFields(template, new[] { TextValue("Surname", "Smith") });

            Assert.Equal("Hello Smith", WordManager.ExtractPlainText(template.ToArray()));
        }

        [Fact]
        public void MailMergeImportsAnHtmlValueInPlaceOfTheFieldsParagraph()
        {
            var template = CreateDocument(Text("Profile"), MergeField("Lost text ", "Summary"));
            var summary = new WordMergeField("Summary") { MergeFieldContentValue = new MergeFieldContentValue { ContentType = MergeFieldContentType.Html, TextValue = "<p>Senior <b>engineer</b></p>" } };

            _wordManager.RunMailMergeFields(template, new[] { summary });

            var text = WordManager.ExtractPlainText(template.ToArray());
            Assert.StartsWith("Profile", text);
            Assert.Contains("Senior", text);
            Assert.Contains("engineer", text);
            Assert.DoesNotContain("Lost text", text);
        }

        [Fact]
        public void CombineAppendsTheSecondDocumentAfterTheFirst()
        {
            var target = new MemoryStream();

            _wordManager.Combine(false, target, CreateDocument(Text("First letter")), CreateDocument(Text("Second letter")));

            var text = WordManager.ExtractPlainText(target.ToArray());
            Assert.StartsWith("First letter", text);
            Assert.EndsWith("Second letter", text);
        }

        [Fact]
        public void CombineNeedsAtLeastTwoSources()
        {
            Assert.Throws<ArgumentException>(() => _wordManager.Combine(true, new MemoryStream(), CreateDocument(Text("Only"))));
        }

        [Fact]
        public void ExtractPlainTextGivesCellsAsTabsAndRowsAndParagraphsAsLines()
        {
            var table = new Table(new TableRow(new TableCell(Text("Name")), new TableCell(Text("Role"))));
            var document = CreateDocument(Text("Staff"), table);

            Assert.Equal("Staff\r\n\t\r\nName\t\r\nRole", WordManager.ExtractPlainText(document.ToArray()));
        }

        [Fact]
        public void ExtractPlainTextOfAnUnreadableDocumentIsEmpty()
        {
            Assert.Equal(string.Empty, WordManager.ExtractPlainText(new byte[] { 1, 2, 3 }));
        }

        [Fact]
        public void ExtractPlainTextReadsADocumentWithAMalformedHyperlink()
        {
            var document = CreateDocument(Text("Visit us"));
            using (var package = WordprocessingDocument.Open(document, true))
            {
                package.MainDocumentPart.AddHyperlinkRelationship(new Uri("http://example.com/"), true, "rIdLink");
            }

            var broken = new MemoryStream();
            document.Position = 0;
            document.CopyTo(broken);
            using (var zip = new ZipArchive(broken, ZipArchiveMode.Update, true))
            {
                var entry = zip.GetEntry("word/_rels/document.xml.rels");
                string relationships;
                using (var reader = new StreamReader(entry.Open()))
                {
                    relationships = reader.ReadToEnd();
                }
                entry.Delete();
                using (var writer = new StreamWriter(zip.CreateEntry("word/_rels/document.xml.rels").Open()))
                {
                    writer.Write(relationships.Replace("http://example.com/", "http://exa mple:port/"));
                }
            }

            Assert.Equal("Visit us", WordManager.ExtractPlainText(broken.ToArray()));
        }

        // Takes the place of the word processor's application object, which isn't on this machine;
        // it counts the quits it is asked for.
        public class QuitCounter
        {
            public int Quits;

            public void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument) => Quits++;
        }

        [Fact]
        public void AQuitApplicationCountsAsDisposedAndQuitsOnlyOnce()
        {
            var wordApplication = new QuitCounter();
            var application = (Application)Activator.CreateInstance(typeof(Application), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { wordApplication }, null);

            application.Quit();
            application.Dispose();

            Assert.True(application.IsDisposed);
            Assert.Equal(1, wordApplication.Quits);
        }
    }
}
