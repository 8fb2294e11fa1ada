using System;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Ixledor.Integrations.Microsoft.Word.Extension
{
    /// <summary>
    /// Extensions for Word documents opened with the Open XML SDK.
    /// </summary>
    public static class WordprocessingDocumentExtension
    {
        private const string MailMergeSourceRelationshipType = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/mailMergeSource";

        /// <summary>
        /// Makes the document a form letter whose data source is the given delimited text file. Any
        /// earlier mail-merge settings and their data-source relationship are replaced. The
        /// settings are not saved here.
        /// </summary>
        public static void RegenerateMailMergeSetting(this WordprocessingDocument wordprocessingDocument, string dataFilePath)
        {
            var documentSettingsPart = wordprocessingDocument.MainDocumentPart.DocumentSettingsPart
                                       ?? wordprocessingDocument.MainDocumentPart.AddNewPart<DocumentSettingsPart>();
            if (documentSettingsPart.Settings == null)
            {
                documentSettingsPart.Settings = new Settings();
            }

            var settings = documentSettingsPart.Settings;

            foreach (var oldMailMerge in settings.Elements<MailMerge>().ToList())
            {
                var oldId = oldMailMerge.DataSourceReference?.Id?.Value;
                if (oldId != null && documentSettingsPart.ExternalRelationships.Any(i => i.Id == oldId))
                {
                    documentSettingsPart.DeleteExternalRelationship(oldId);
                }
                oldMailMerge.Remove();
            }

            var relationship = documentSettingsPart.AddExternalRelationship(MailMergeSourceRelationshipType, new Uri(dataFilePath, UriKind.Absolute));

            var mailMerge = new MailMerge(
                new MainDocumentType { Val = MailMergeDocumentValues.FormLetter },
                new LinkToQuery(),
                new DataType { Val = MailMergeDataValues.TextFile },
                new ConnectString { Val = string.Empty },
                new Query { Val = $"SELECT * FROM {dataFilePath}" },
                new DataSourceReference { Id = relationship.Id });

            // The schema puts mailMerge near the start of the settings, after the view, zoom and
            // protection elements that may be present; the SDK orders it when it is known.
            settings.PrependChild(mailMerge);
        }
    }
}
