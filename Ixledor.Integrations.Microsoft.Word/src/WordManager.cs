/*
 * Creates, combines, inspects and fills Word documents through the Open XML SDK. New documents
 * start from the embedded blank Normal_docx resource, and combining embeds further documents as
 * altChunk parts. Every merge-field operation first goes through GetSimpleFieldDictionary: for the
 * body and for each header and footer, it folds multi-run MERGEFIELD field codes into single
 * fldSimple elements and then collects them. Callers wrap each field in SimpleMergeField to read,
 * rename or replace it, and then save each part root. Check-out and check-in add and remove a
 * custom XML part matched by a fixed namespace, and both rename fields with the mapping given.
 * Text extraction walks the main part's XML and reads the text of embedded alt chunks as well.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.CustomXmlDataProperties;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Ixledor.Common.Html.Lib;
using Ixledor.Common.Interfaces.Components;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure.TemplateMerge;
using Ixledor.Integrations.Microsoft.Word.Extension;
using Ixledor.Integrations.Microsoft.Word.Resources;
using Ixledor.Integrations.Microsoft.Word.Wordprocessing;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using MergeField = Ixledor.Common.Lib.Infrastructure.TemplateMerge.WordMergeField;

namespace Ixledor.Integrations.Microsoft.Word
{
	/// <summary>
	/// Holds no instance state, so calls share nothing but the documents and streams they are
	/// given.
	/// </summary>
	public class WordManager: IWordManager
	{
		/// <summary>
		/// File name given to the temporary data source created by
		/// CreateMergeSourceFieldsWithRandomFileName.
		/// </summary>
		private const string DataFileName = "DataSource.txt";

		/// <summary>
		/// Namespace written as the only schema reference of the custom XML part, and the key by
		/// which that part is later found and deleted.
		/// </summary>
		private const string RibbonMenuMergeFieldsNamespaceUri = "http://schemas.vendor.example/office/mergefields";

		/// <summary>
		/// Returns the names the renamed fields had before renaming, because isNewToDisplay is
		/// true; for {"A":"B"} and two A fields the result is ["A","A"].
		/// </summary>
		public IList<string> CheckOutMailMergeTemplate(Stream targetWordTemplate, IReadOnlyDictionary<string, string> oldNewMergeFields, XDocument ribbonMenuMergeFields)
		{
			using (var wordprocessingDocument = WordprocessingDocument.Open(targetWordTemplate, true))
			{
				var mainDocumentPart = wordprocessingDocument.MainDocumentPart;

				// Removing every earlier part first leaves one part with this namespace, so
				// GetCustomXmlPartByNamespace always finds the current one.
				DeleteCustomXmlPart(mainDocumentPart, RibbonMenuMergeFieldsNamespaceUri);

				var customXmlPart = mainDocumentPart.AddCustomXmlPart(CustomXmlPartType.CustomXml);

				var customXmlPropertiesPart = customXmlPart.AddNewPart<CustomXmlPropertiesPart>();
				GenerateCustomXmlPropertiesPartContent(customXmlPropertiesPart, RibbonMenuMergeFieldsNamespaceUri);
				WriteElementToCustomXmlPart(customXmlPart, ribbonMenuMergeFields);

				return RenameMailMergeFields(wordprocessingDocument, oldNewMergeFields, true);
			}
		}

		/// <summary>
		/// The returned list holds the new names, the mapping's values, one entry per renamed
		/// field.
		/// </summary>
		public IList<string> CheckInMailMergeTemplate(Stream targetWordTemplate, IReadOnlyDictionary<string, string> oldNewMergeFields)
		{
			using (var wordprocessingDocument = WordprocessingDocument.Open(targetWordTemplate, true))
			{
				var mainDocumentPart = wordprocessingDocument.MainDocumentPart;
				DeleteCustomXmlPart(mainDocumentPart, RibbonMenuMergeFieldsNamespaceUri);

				return RenameMailMergeFields(wordprocessingDocument, oldNewMergeFields, false);
			}
		}

		public void Combine(bool addNewSection, Stream target, params string[] sourceFilePaths)
		{
			if (sourceFilePaths == null || sourceFilePaths.Length < 2) { throw new ArgumentException("It was expected at least 2 sourceFilePaths"); }

			// An open failure partway leaves the later slots null, which is why the finally block
			// disposes only non-null streams.
			var sources = new Stream[sourceFilePaths.Length];

			try
			{
				for (var i = 0; i < sources.Length; i++)
				{
					// FileShare.ReadWrite lets the files be read while other handles hold them
					// open for writing.
					sources[i] = new FileStream(sourceFilePaths[i], FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				}
				Combine(addNewSection, target, sources);
			}
			finally
			{
				foreach (var source in sources.Where(source => source != null))
				{
					source.Dispose();
				}
			}
		}

		/// <summary>
		/// The first source becomes the base document by being copied into target, which must be
		/// readable, writable and seekable; it is copied from its current position. Each later
		/// source follows as an altChunk. For A, B, C the body ends as A's content, a break
		/// paragraph, chunk B, a break paragraph, chunk C.
		/// </summary>
		public void Combine(bool addNewSection, Stream target, params Stream[] sources)
		{
			if (sources == null || sources.Length < 2) { throw new ArgumentException("It was expected at least 2 sources"); }

			sources.First().CopyTo(target);
			// Rewinds so that Open reads the package copied in just above from its start.
			target.Position = 0;

			using (var wordProcessingDocument = WordprocessingDocument.Open(target, true))
			{
				var mainDocumentPart = wordProcessingDocument.MainDocumentPart;

				foreach (var source in sources.Skip(1))
				{
					// The relationship id mixes the current tick count with the stream's hash
					// code, so it differs from chunk to chunk within one document.
					var altPartId = $"AltChunkId{Math.Abs(DateTime.Now.Ticks ^ source.GetHashCode())}";

					var chunk = mainDocumentPart.AddAlternativeFormatImportPart(AlternativeFormatImportPartType.WordprocessingML, altPartId);

					chunk.FeedData(source);

					var paragraph = new Paragraph();
					// The paragraph goes at the end of the body, and the altChunk is inserted
					// right after it, so each break comes before the content it separates.
					mainDocumentPart.Document.Body.AppendChild(paragraph);

					if (addNewSection)
					{
						// A sectPr in the paragraph's properties ends a section there, and the
						// next section starts on a new page by default.
						AppendSection(paragraph);
					}
					else
					{
						AppendBreak(paragraph);
					}

					var altChunk = new AltChunk
					{
						Id = altPartId
					};
					mainDocumentPart.Document.Body.InsertAfter(altChunk, paragraph);
				}

				mainDocumentPart.Document.Save();
			}
		}

		/// <summary>
		/// Writes the blank template at the stream's current position but then reads from position
		/// 0, so the stream should be empty beforehand.
		/// </summary>
		public void Create(Stream targetWordTemplate)
		{
			Resource.Normal_docx.CopyTo(targetWordTemplate);
			targetWordTemplate.Position = 0;

			using (var wordprocessingDocument = WordprocessingDocument.Open(targetWordTemplate, true))
			{
				// Disposing the document writes the changed language back into the stream.
				SetCurrentCulture(wordprocessingDocument.MainDocumentPart);
			}
		}

		public void Create(string wordTemplatePath)
		{
			// Overwrites any file already at this path.
			File.WriteAllBytes(wordTemplatePath, Resource.Normal_docx);

			using (var wordprocessingDocument = WordprocessingDocument.Open(wordTemplatePath, true))
			{
				SetCurrentCulture(wordprocessingDocument.MainDocumentPart);
			}
		}

		public void CreateMailMergeTemplate(string dataFilePath, string wordTemplatePath)
		{
			File.WriteAllBytes(wordTemplatePath, Resource.Normal_docx);

			using (var wordprocessingDocument = WordprocessingDocument.Open(wordTemplatePath, true))
			{
				var mainDocumentPart = wordprocessingDocument.MainDocumentPart;

				SetCurrentCulture(mainDocumentPart);
				// Points the template's mail merge settings at dataFilePath, which is usually a
				// file from CreateMergeSourceFieldsWithRandomFileName.
				wordprocessingDocument.RegenerateMailMergeSetting(dataFilePath);

				mainDocumentPart.DocumentSettingsPart.Settings.Save();
			}
		}

		/// <summary>
		/// The file holds one header row with the field names and one row of empty values; the
		/// caller owns the returned path.
		/// </summary>
		public string CreateMergeSourceFieldsWithRandomFileName(IEnumerable<MergeField> mergeFields)
		{
			var path = FileIoHelper.GetRandomTmpFilePath(DataFileName);

			CreateMergeSourceFields(mergeFields, path);

			return path;
		}

		#region ExtractPlainText

		/// <summary>
		/// Explicit interface members forward to the static overloads, which can also be used
		/// without an instance.
		/// </summary>
		string IWordManager.ExtractPlainText(string wordTemplatePath)
		{
			return ExtractPlainText(wordTemplatePath);
		}

		public static string ExtractPlainText(string wordTemplatePath)
		{
			return ExtractPlainText(FileIoHelper.GetBytesFromFile(wordTemplatePath));
		}

		string IWordManager.ExtractPlainText(byte[] data)
		{
			return ExtractPlainText(data);
		}

		public static string ExtractPlainText(byte[] data)
		{
			// The package is opened read-only from memory, and the result is trimmed at both ends.
			using (var memoryStream = new MemoryStream(data))
			{
				// Any open or read failure gives an empty string. The one exception is a message
				// telling of a malformed URI: then the package is rewritten in a temporary
				// file with every bad URI replaced by a placeholder, and read again.
				try
				{
					using (var doc = WordprocessingDocument.Open(memoryStream, false))
					{
						return GetTextFromDocument(doc);
					}
				}
				catch (Exception ex)
				{
					// The whole exception text is searched, including inner exceptions, so a
					// nested malformed-URI error also leads to the repair path.
					if (ex.ToString().Contains("malformed URI"))
					{
						var sourceFile = FileIoHelper.GetRandomTmpFilePath(Path.GetFileName("fixed_uri"));

						System.IO.File.WriteAllBytes(sourceFile, data);

						// The using block closes this handle before the file is reopened by path
						// below, since this stream does not share write access.
						using (var fs = new FileStream(sourceFile, FileMode.OpenOrCreate, FileAccess.ReadWrite))
						{
							UriFixer.FixInvalidUri(fs, FixUri);
						}

						string text;
						using (var doc2 = WordprocessingDocument.Open(sourceFile, true))
						{
							text = GetTextFromDocument(doc2);
						}

						// If the second read throws, this line is skipped, the temporary file
						// stays on disk and the exception leaves the method.
						System.IO.File.Delete(sourceFile);

						return text;
					}
					return string.Empty;
				}
			}
		}

		#endregion

		/// <summary>
		/// The stream is opened for editing because collecting the names first converts field codes
		/// in the part trees.
		/// </summary>
		public IList<MergeField> GetMailMergeFields(Stream stream)
		{
			return GetSimpleMergeFields(stream);
		}

		public IList<MergeField> GetMailMergeFields(string wordTemplatePath)
		{
			using (var fileStream = new FileStream(wordTemplatePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
			{
				return GetMailMergeFields(fileStream);
			}
		}

		/// <summary>
		/// Only points an existing template at a new data file; the fields and content are left
		/// unchanged.
		/// </summary>
		public void ModifyMailMergeTemplate(string dataFilePath, string wordTemplatePath)
		{
			using (var wordprocessingDocument = WordprocessingDocument.Open(wordTemplatePath, true))
			{
				wordprocessingDocument.RegenerateMailMergeSetting(dataFilePath);
				wordprocessingDocument.MainDocumentPart.DocumentSettingsPart.Settings.Save();
			}
		}

		public IList<string> RenameMailMergeFields(Stream stream, IReadOnlyDictionary<string, string> oldNewMergeFields, bool isNewToDisplay)
		{
			using (var wordprocessingDocument = WordprocessingDocument.Open(stream, true))
			{
				return RenameMailMergeFields(wordprocessingDocument, oldNewMergeFields, isNewToDisplay);
			}
		}

		public IList<string> RenameMailMergeFields(string wordTemplatePath, IReadOnlyDictionary<string, string> oldNewMergeFields, bool isNewToDisplay)
		{
			using (var fileStream = new FileStream(wordTemplatePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
			{
				return RenameMailMergeFields(fileStream, oldNewMergeFields, isNewToDisplay);
			}
		}

		/// <summary>
		/// Replaces each merge field in the body, headers and footers with its value and drops the
		/// document's mail merge link. Fields whose name has no value, and fields that are not
		/// merge fields, are removed along with their displayed text. Names must be unique among
		/// mergeFieldValues.
		/// </summary>
		public void RunMailMergeFields(Stream stream, IEnumerable<MergeField> mergeFieldValues)
		{
			var dictionary = GetWordMergeFieldDictionary(mergeFieldValues);

			using (var wordprocessingDocument = WordprocessingDocument.Open(stream, true))
			{
				var settings = wordprocessingDocument.MainDocumentPart.DocumentSettingsPart.Settings;
				var mailMerge = settings.Descendants<MailMerge>().FirstOrDefault();
				if (mailMerge != null)
				{
					// The external data source relationship is deleted before the element is
					// removed, because the element holds its id.
					wordprocessingDocument.MainDocumentPart.DocumentSettingsPart.DeleteExternalRelationship(mailMerge.DataSourceReference.Id);
					settings.RemoveChild(mailMerge);

					settings.Save();
				}

				var documentPartRootElementSimpleFields = GetSimpleFieldDictionary(wordprocessingDocument);

				foreach (var documentPartRootElement in documentPartRootElementSimpleFields.Keys)
				{
					foreach (var documentPartRootElementSimpleField in documentPartRootElementSimpleFields[documentPartRootElement])
					{
						var simpleMergeField = new SimpleMergeField(documentPartRootElementSimpleField);

						// Removal here deletes only the field element, so the surrounding
						// paragraph stays.
						if (!simpleMergeField.IsSimpleMergeField || !dictionary.ContainsKey(simpleMergeField.Name))
						{
							documentPartRootElementSimpleField.Remove();
							continue;
						}

						var wordMergeField = dictionary[simpleMergeField.Name];

						// Template values embed every document in WordDocumentValues in order,
						// each one before the field's parent, and then the parent goes.
						if (wordMergeField.IsTemplate)
						{
							foreach (var wordDocumentValue in wordMergeField.WordDocumentValues)
							{
								var altPartId = $"AltChunkId{Math.Abs(DateTime.Now.Ticks ^ wordDocumentValue.GetHashCode())}";

								AlternativeFormatImportPart chunk = wordprocessingDocument.MainDocumentPart.AddAlternativeFormatImportPart(AlternativeFormatImportPartType.WordprocessingML, altPartId);

								chunk.FeedData(wordDocumentValue);

								var altChunk = new AltChunk
								{
									Id = altPartId
								};

								// An altChunk is block-level, so it goes in front of the field's
								// parent element. The whole parent is removed afterwards, so any
								// other content that shares that parent is dropped too.
								documentPartRootElementSimpleField.Parent.InsertBeforeSelf(altChunk);
							}

							documentPartRootElementSimpleField.Parent.Remove();
						}
						else
						{
							if (wordMergeField.MergeFieldContentValue.ContentType == MergeFieldContentType.Text)
							{
								var textValue = simpleMergeField.GetTextValueFormated(wordMergeField.MergeFieldContentValue.TextValue);
								// The new run copies the field's first run properties, so the
								// value keeps the field's formatting.
								documentPartRootElementSimpleField.InsertBeforeSelf(GetRunElementForText(textValue, documentPartRootElementSimpleField));
								documentPartRootElementSimpleField.Remove();
							}
							else if (wordMergeField.MergeFieldContentValue.ContentType == MergeFieldContentType.Html)
							{
								var htmlWithBodyTag = HtmlHelper.GetHtmlWithBodyTag(wordMergeField.MergeFieldContentValue.TextValue);

								// A UTF-8 byte order mark goes before the HTML bytes to mark the
								// chunk's encoding.
								using (var memoryStream = new MemoryStream(new UTF8Encoding(true).GetPreamble().Concat(Encoding.UTF8.GetBytes(htmlWithBodyTag)).ToArray()))
								{
									var altPartId = $"AltChunkId{Math.Abs(DateTime.Now.Ticks ^ memoryStream.GetHashCode())}";

									var chunk = wordprocessingDocument.MainDocumentPart.AddAlternativeFormatImportPart(AlternativeFormatImportPartType.Html, altPartId);

									chunk.FeedData(memoryStream);

									var altChunk = new AltChunk
									{
										Id = altPartId
									};

									documentPartRootElementSimpleField.Parent.InsertBeforeSelf(altChunk);
								}

								documentPartRootElementSimpleField.Parent.Remove();
							}
							else if (wordMergeField.MergeFieldContentValue.ContentType == MergeFieldContentType.WordDocument)
							{
								// A missing binary leaves this field and its paragraph untouched
								// in the output.
								if (wordMergeField.MergeFieldContentValue.BinaryValue == null) { continue; }

								using (var memoryStream = new MemoryStream(wordMergeField.MergeFieldContentValue.BinaryValue))
								{
									var altPartId = $"AltChunkId{Math.Abs(DateTime.Now.Ticks ^ memoryStream.GetHashCode())}";

									var chunk = wordprocessingDocument.MainDocumentPart.AddAlternativeFormatImportPart(AlternativeFormatImportPartType.WordprocessingML, altPartId);

									chunk.FeedData(memoryStream);

									var altChunk = new AltChunk
									{
										Id = altPartId
									};

									documentPartRootElementSimpleField.Parent.InsertBeforeSelf(altChunk);
								}

								documentPartRootElementSimpleField.Parent.Remove();
							}
						}
					}

					// Each part root is saved once, after all its fields have been processed.
					documentPartRootElement.Save();
				}
			}
		}

		public void RunMailMergeFields(string wordTemplatePath, IEnumerable<MergeField> mergeFieldValues)
		{
			using (var fileStream = new FileStream(wordTemplatePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
			{
				RunMailMergeFields(fileStream, mergeFieldValues);
			}
		}

		/// <summary>
		/// Every broken URI gets the same placeholder, whatever its input.
		/// </summary>
		private static Uri FixUri(string brokenUri)
		{
			return new Uri("http://broken-link/");
		}

		private static string GetTextFromDocument(WordprocessingDocument doc)
		{
			using (var textReader = new StreamReader(doc.MainDocumentPart.GetStream(FileMode.Open, FileAccess.Read)))
			{
				// Whitespace is preserved so that spaces inside text elements survive; the
				// concatenated result is trimmed once at the end.
				var xDoc = XDocument.Load(textReader, LoadOptions.PreserveWhitespace);

				return GetText(doc, xDoc.Root).Trim();
			}
		}

		private static void AppendSection(Paragraph paragraph, SectionMarkValues sectionMarkValues = SectionMarkValues.NextPage)
		{
			paragraph.AppendChild(new ParagraphProperties(new OpenXmlElement[] { new SectionProperties(new SectionType { Val = sectionMarkValues }) }));
		}

		private static void AppendBreak(Paragraph paragraph, BreakValues breakValues = BreakValues.Page)
		{
			paragraph.AppendChild(new Run(new OpenXmlElement[] { new Break { Type = breakValues } }));
		}

		/// <summary>
		/// Merges complex MERGEFIELD fields into fldSimple elements. Non-blank instrText pieces are
		/// grouped by their run's parent and read from last to first, gathering text until it
		/// contains MERGEFIELD; the full instruction is then stored in that piece, and the others
		/// are blanked. For pieces " MERGE" and "FIELD Name ", "FIELD Name " is blanked first, and
		/// " MERGE" then gets " MERGEFIELD Name ".
		/// </summary>
		private static void ConvertFieldCodeToSimpleField(OpenXmlPartRootElement openXmlPartRootElement)
		{
			var noSimpleFields = new List<FieldCode>();

			var groupByParent = openXmlPartRootElement.Descendants<FieldCode>().Where(i => !String.IsNullOrWhiteSpace(i.Text)).GroupBy(i => i.Parent.Parent);

			foreach (var fieldCodes in groupByParent)
			{
				var fieldCodesReversed = fieldCodes.Reverse().ToList();

				if (fieldCodesReversed.Count > 1)
				{
					var text = "";
					foreach (var fieldCode in fieldCodesReversed)
					{
						text = fieldCode.Text + text;
						if (text.Contains("MERGEFIELD"))
						{
							fieldCode.Text = text;
							text = "";
							noSimpleFields.Add(fieldCode);
							continue;
						}
						fieldCode.Text = "";
					}
					continue;
				}
				if (fieldCodesReversed[0].Text.Contains("MERGEFIELD"))
				{
					noSimpleFields.Add(fieldCodesReversed[0]);
				}
			}

			// Fields within a paragraph were collected last to first. Because each processed
			// field's runs are removed, Last() below finds the begin and end markers of the field
			// now being handled.
			foreach (var fieldCode in noSimpleFields)
			{
				var name = SimpleMergeField.Parse(fieldCode.Text).Name;

				var run = (Run)fieldCode.Parent;

				// The run's rsidR attribute, if present, is carried over onto the new run inside
				// the simple field.
				var requestId = run.RsidRunAddition?.Value;
				if (requestId != null)
				{
					requestId = $" w:rsidR=\"{requestId}\"";
				}

				var fieldChar = (Run)run.Parent.Descendants<FieldChar>().Last(i => i.FieldCharType.Value == FieldCharValues.Begin).Parent;
				var lastFieldChar = (Run)run.Parent.Descendants<FieldChar>().Last(i => i.FieldCharType.Value == FieldCharValues.End).Parent;

				// Formatting comes from the run just before the end marker, or falls back to
				// noProof when that run has none.
				var rPrx = lastFieldChar.PreviousSibling<Run>().GetFirstChild<RunProperties>()?.OuterXml ?? "<w:rPr><w:noProof /></w:rPr>";

				// The name is HTML-encoded because it sits inside both an XML attribute and a text
				// node; the display text shows it as «name».
				var simpleField = new SimpleField($"<w:fldSimple w:instr=\" MERGEFIELD &quot;{name.HtmlEncode()}&quot; \" xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:r{requestId}>{rPrx}<w:t>«{name.HtmlEncode()}»</w:t></w:r></w:fldSimple>");

				fieldChar.InsertBeforeSelf(simpleField);

				var deletableRun = fieldChar;
				// Removes the runs from the begin marker through the end marker. Removal stops
				// early if a sibling in between is not a Run.
				while (deletableRun != null)
				{
					var nextRun = deletableRun.NextSibling() as Run;

					deletableRun.Remove();

					deletableRun = object.Equals(deletableRun, lastFieldChar) ? null : nextRun;
				}
			}
		}

		/// <summary>
		/// Writes a semicolon-separated data source with quoted names, sorted and without
		/// duplicates. Fields B, A, B give the header "A";"B"; and the value row "";"";. An
		/// existing file is overwritten.
		/// </summary>
		private static void CreateMergeSourceFields(IEnumerable<MergeField> mergeFields, string dataFilePath)
		{
			var columnWordDataSourceFile = new StringBuilder();
			var columnWordDataSourceValue = new StringBuilder();

			var distinctMergeFields = mergeFields.Select(i => i.Name).Distinct().OrderBy(i => i).ToList();

			foreach (var field in distinctMergeFields)
			{
				columnWordDataSourceFile.AppendFormat(@"""{0}"";", field);
				columnWordDataSourceValue.Append(@""""";");
			}

			using (var streamWriter = new StreamWriter(dataFilePath))
			{
				streamWriter.WriteLine(columnWordDataSourceFile.ToString());
				streamWriter.WriteLine(columnWordDataSourceValue.ToString());
			}
		}

		private void DeleteCustomXmlPart(MainDocumentPart mainDocumentPart, string namespaceUri)
		{
			var customXmlPart = GetCustomXmlPartByNamespace(mainDocumentPart, namespaceUri);

			// Loops until no match remains, since more than one part may carry the namespace.
			while (customXmlPart != null)
			{
				mainDocumentPart.DeletePart(customXmlPart);
				customXmlPart = GetCustomXmlPartByNamespace(mainDocumentPart, namespaceUri);
			}
		}

		private void GenerateCustomXmlPropertiesPartContent(CustomXmlPropertiesPart customXmlPropertiesPart, string namespaceUri)
		{
			// Each call gets a new random item id; the single schema reference written below is
			// what GetCustomXmlPartByNamespace reads as FirstChild.FirstChild.
			var dataStoreItem = new DataStoreItem { ItemId = Guid.NewGuid().ToString() };

			dataStoreItem.AddNamespaceDeclaration("ds", "http://schemas.openxmlformats.org/officeDocument/2006/customXml");

			var schemaReferences = new SchemaReferences();

			var schemaReference = new SchemaReference { Uri = namespaceUri };

			schemaReferences.Append(schemaReference);

			dataStoreItem.Append(schemaReferences);

			customXmlPropertiesPart.DataStoreItem = dataStoreItem;
		}

		private CustomXmlPart GetCustomXmlPartByNamespace(MainDocumentPart mainDocumentPart, string namespaceUri)
		{
			// A part whose properties, root element or schema reference is missing gives a null
			// URI for the comparison.
			return mainDocumentPart.CustomXmlParts.FirstOrDefault(i => namespaceUri.EqualsNeutral(((SchemaReference)i.CustomXmlPropertiesPart?.RootElement?.FirstChild?.FirstChild)?.Uri?.Value));
		}

		private IList<MergeField> GetSimpleMergeFields(Stream stream)
		{
			// Names are kept in first-seen order, checking the body first, then headers, then
			// footers, without duplicates.
			var mergeFieldNames = new List<String>();

			using (
					var wordprocessingDocument = WordprocessingDocument.Open(stream, true))
			{
				var documentPartRootElementSimpleFields = GetSimpleFieldDictionary(wordprocessingDocument);

				foreach (var documentPartRootElement in documentPartRootElementSimpleFields.Keys)
				{
					foreach (var documentPartRootElementSimpleField in documentPartRootElementSimpleFields[documentPartRootElement])
					{
						var simpleMergeField = new SimpleMergeField(documentPartRootElementSimpleField);

						if (!mergeFieldNames.Contains(simpleMergeField.Name) && simpleMergeField.IsSimpleMergeField)
						{
							mergeFieldNames.Add(simpleMergeField.Name);
						}
					}
				}
			}

			return mergeFieldNames.Select(i => new MergeField(i)).ToList();
		}

		private static string GetText(WordprocessingDocument doc, XElement e)
		{
			var sb = new StringBuilder();
			GetTextRecursive(doc, e, sb);
			return sb.ToString();
		}

		/// <summary>
		/// Pre-order walk: an element's own text is emitted before its children's. Two paragraphs A
		/// and B yield "\r\nA\r\nB", which becomes "A\r\nB" after the trim.
		/// </summary>
		private static void GetTextRecursive(WordprocessingDocument doc, XElement xml, StringBuilder sb)
		{

			sb.Append(ToText(doc, xml));
			if (xml.HasElements)
			{
				foreach (var e in xml.Elements()) GetTextRecursive(doc, e, sb);
			}
		}

		private Run GetRunElementForText(string textValue, SimpleField simpleField)
		{
			var run = new Run();

			var runProperties = simpleField.Descendants<RunProperties>().FirstOrDefault();
			// The properties are rebuilt from OuterXml, so the new run does not share an element
			// with the field that is about to be removed.
			if (runProperties != null) { run.AppendChild(new RunProperties(runProperties.OuterXml)); }

			if (!string.IsNullOrEmpty(textValue))
			{
				// Empty pieces are dropped, so blank lines and consecutive tabs collapse.
				// "x\ty\r\n\r\nz" gives Text x, Tab, Text y, Break, Text z. A null or empty value
				// gives a run with properties only.
				var rows = textValue.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
				var isFirstRow = true;
				foreach (var row in rows)
				{
					if (!isFirstRow) { run.AppendChild(new Break()); }
					isFirstRow = false;

					var isFirstTab = true;
					foreach (var tab in row.Split(new[] { '\t' }, StringSplitOptions.RemoveEmptyEntries))
					{
						if (!isFirstTab) { run.AppendChild(new TabChar()); }

						run.AppendChild(new Text(tab));
						isFirstTab = false;
					}
				}
			}

			return run;
		}

		private IDictionary<OpenXmlPartRootElement, List<SimpleField>> GetSimpleFieldDictionary(WordprocessingDocument wordprocessingDocument)
		{
			// The lists are built with ToList after conversion, so callers can remove and replace
			// fields without touching a live Descendants enumeration.
			ConvertFieldCodeToSimpleField(wordprocessingDocument.MainDocumentPart.Document);

			var documentPartRootElementSimpleFields = new Dictionary<OpenXmlPartRootElement, List<SimpleField>>
			{
				{wordprocessingDocument.MainDocumentPart.Document, wordprocessingDocument.MainDocumentPart.Document.Descendants<SimpleField>().ToList()}
			};

			foreach (var headerPart in wordprocessingDocument.MainDocumentPart.HeaderParts)
			{
				ConvertFieldCodeToSimpleField(headerPart.Header);
				documentPartRootElementSimpleFields.Add(headerPart.Header, headerPart.Header.Descendants<SimpleField>().ToList());
			}
			foreach (var footerPart in wordprocessingDocument.MainDocumentPart.FooterParts)
			{
				ConvertFieldCodeToSimpleField(footerPart.Footer);
				documentPartRootElementSimpleFields.Add(footerPart.Footer, footerPart.Footer.Descendants<SimpleField>().ToList());
			}

			return documentPartRootElementSimpleFields;
		}

		private static IDictionary<string, MergeField> GetWordMergeFieldDictionary(IEnumerable<MergeField> mergeFieldValues)
		{
			// ToDictionary throws on duplicate names, so two values for one field fail the whole
			// merge before the document is opened.
			return mergeFieldValues.ToDictionary(k => k.Name, v => v);
		}

		private IList<string> RenameMailMergeFields(WordprocessingDocument wordprocessingDocument, IReadOnlyDictionary<string, string> oldNewMergeFields, bool isNewToDisplay)
		{
			var mergeFieldNames = new List<String>();

			var documentPartRootElementSimpleFields = GetSimpleFieldDictionary(wordprocessingDocument);

			foreach (var documentPartRootElement in documentPartRootElementSimpleFields.Keys)
			{
				foreach (var documentPartRootElementSimpleField in documentPartRootElementSimpleFields[documentPartRootElement])
				{
					var simpleMergeField = new SimpleMergeField(documentPartRootElementSimpleField);

					if (simpleMergeField.IsSimpleMergeField && oldNewMergeFields.ContainsKey(simpleMergeField.Name))
					{
						// Adds one entry per renamed occurrence, so duplicates appear when a field
						// is used more than once.
						mergeFieldNames.Add(isNewToDisplay ? simpleMergeField.Name : oldNewMergeFields[simpleMergeField.Name]);
						simpleMergeField.Name = oldNewMergeFields[simpleMergeField.Name];
					}
				}
				documentPartRootElement.Save();
			}

			return mergeFieldNames;
		}

		private void SetCurrentCulture(MainDocumentPart mainDocumentPart)
		{
			// First() throws if the document defaults have no language element; otherwise it is
			// set to the current culture's name, such as "de-DE".
			var languages = mainDocumentPart.StyleDefinitionsPart.Styles.DocDefaults.RunPropertiesDefault.Descendants<Languages>().First();
			if (languages.Val.Value != CultureInfo.CurrentCulture.Name)
			{
				languages.Val = CultureInfo.CurrentCulture.Name;
			}
		}

		/// <summary>
		/// Matches on local names only, whatever the namespace. An altChunk is resolved through its
		/// id attribute. HTML is reduced to text, plain text is decoded as UTF-8, and an embedded
		/// Word package is read by a recursive ExtractPlainText; any other content type yields an
		/// empty string.
		/// </summary>
		private static string ToText(WordprocessingDocument doc, XElement e)
		{
			var localName = e.Name.LocalName;
			switch (localName)
			{
				case "altChunk":
					var altChunkId = e.Attributes().FirstOrDefault(i => i.Name.LocalName == "id")?.Value;

					var openXmlPart = doc.MainDocumentPart.GetPartById(altChunkId);

					var memoryStream = openXmlPart.GetStream(FileMode.Open, FileAccess.Read);

					var bytes = memoryStream.ToBytes();

					var text = "";

					switch (openXmlPart.ContentType)
					{
						case "text/html":
							text = Encoding.UTF8.GetString(bytes);
							text = HtmlHelper.HtmlToText(text);
							break;
						case "text/plain":
							text = Encoding.UTF8.GetString(bytes);
							break;
						case "application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml":
							text = ExtractPlainText(bytes);
							break;
					}

					return text;
				// Cells and tabs become a tab; rows, breaks and paragraphs start a new line.
				case "tc": // Table cell
				case "tab": // Tab
					return "\t";
				case "tr": // Table row
				case "br": // Break
				case "p": // Paragraph
					return "\r\n";
				case "delText":
				case "t":
					// Text whose run has a caps property is upper-cased in the current culture;
					// only the element's presence is checked, not its value.
					if (e.Parent != null && e.Parent.Name.LocalName == "r")
					{
						var rPr = e.Parent.Elements().FirstOrDefault(a => a.Name.LocalName == "rPr");
						if (rPr != null)
						{
							var caps = rPr.Elements().FirstOrDefault(a => a.Name.LocalName == "caps");
							if (caps != null) { return e.Value.ToUpper(); }
						}
					}
					return e.Value;
			}
			return "";
		}

		private static void WriteElementToCustomXmlPart(OpenXmlPart customXmlPart, XNode rootElement)
		{
			if (customXmlPart == null) { throw new ArgumentNullException(nameof(customXmlPart)); }
			if (rootElement == null) { throw new ArgumentNullException(nameof(rootElement)); }

			// FileMode.Create replaces the part's existing content with the given XML.
			using (var xmlWriter = XmlWriter.Create(customXmlPart.GetStream(FileMode.Create, FileAccess.Write)))
			{
				rootElement.WriteTo(xmlWriter);
				xmlWriter.Flush();
			}
		}
	}
}
