/*
 * Converts Word files through a COM-backed Word application. The constructor checks that Word is
 * installed, creates the application, sets its visibility and derives SupportsDocX from the
 * version string. Each conversion method opens the source through OpenWordDocument, saves it in a
 * target format and then closes it. ConvertToDocxOrDotx and ConvertToPdf build their output paths
 * with GetOutputFilePath. ItemWrapperFactory maps COM items to wrapper classes by their COM type
 * name.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Ixledor.Common.Interfaces.Components;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes;
using Ixledor.Integrations.Microsoft.Word.InteropWrapper.Classes;
using Ixledor.Integrations.Microsoft.Word.InteropWrapper.Enums;
using Ixledor.Integrations.Microsoft.Word.InteropWrapper.Interfaces;
using Application = Ixledor.Integrations.Microsoft.Word.InteropWrapper.Classes.Application;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    internal static class ItemWrapperFactory
    {
        internal static IEnumerator GetEnumeratorWrapper(IEnumerable items)
        {
            // Wrapping is lazy, so an unsupported item throws only when the enumerator reaches it,
            // not when the enumerator is created.
            return items.Cast<object>().Select(GetItemWrapper).GetEnumerator();
        }

        internal static object GetItemWrapper(object item)
        {
            // do a switch on the COM type name and return a corresponding Wrapper instance 
            var typeName = global::Microsoft.VisualBasic.Information.TypeName(item);

            // Only "Document" and "MailMerge" are mapped. Any other type name throws
            // NotSupportedException, with the name as its message.
            switch (typeName)
            {
                case "Document":
                    item = new Document(item);
                    break;
                case "MailMerge":
                    item = new MailMerge(item);
                    break;
                default:
                    throw new NotSupportedException(typeName);
            }

            return item;
        }
    }
}

namespace Ixledor.Integrations.Microsoft.Word
{
    public class WordInteropManager : IWordInteropManager, IDisposable
    {
        private readonly IApplication _application;

        public WordInteropManager():
            this(false)
        {
        }

        /// <summary>
        /// If Word is missing or creation returns null, _application stays null and IsInstalled
        /// ends false. SupportsDocX is then also false, so ConvertToDocxOrDotx and ConvertToPdf
        /// throw their version exception.
        /// </summary>
        public WordInteropManager(bool makeVisible = false)
        {
            IsInstalled = Application.IsInstalled;

            if (!IsInstalled)
                return;

            _application = Application.Create();
            if (_application == null)
            {
                IsInstalled = false;
                return;
            }

            // The version is parsed as a float, so "16.0" gives 16 and passes the check against
            // 12. A string that does not parse leaves SupportsDocX false.
            _application.Visible = makeVisible;

            // can't check word, so check application
            SupportsDocX = float.TryParse(_application.Version, out var version) && version >= 12; // word 2007
        }

        /// <summary>
        /// The finalizer quits the application before disposing it. Dispose suppresses
        /// finalization, so an explicit Dispose keeps this from running later.
        /// </summary>
        ~WordInteropManager()
        {
            _application?.Quit();
            Dispose();
        }

        public void Dispose()
        {
            _application?.Dispose();
            GC.SuppressFinalize(this);
        }

        public bool IsInstalled { get; private set; }

        public bool SupportsDocX { get; private set; }

        public string ConvertToDocxOrDotx(string inputFilePath, string outputPath = null)
        {
            if (!SupportsDocX)
                throw new Exception("Word must be 2007 upwards");

            // Lowercasing makes the check case-insensitive, so "Report.DOC" yields ".doc".
            var extension = (Path.GetExtension(inputFilePath) ?? "").ToLower();
            if (extension != ".doc" && extension != ".dot")
                throw new Exception($"Cannot upgrade an '{extension}' Word");

            // Appending "x" maps ".doc" to ".docx" and ".dot" to ".dotx".
            var outputExtension = extension + "x";
            var saveAsFilePath = GetOutputFilePath(inputFilePath, outputExtension, outputPath);

            var wordDocument = OpenWordDocument(inputFilePath);
            WdSaveFormat wordFormat;
            // The save format follows the document type that Word reports, not the file extension.
            // Types other than document and template throw.
            switch (wordDocument.Type)
            {
                case WdDocumentType.WdTypeDocument:
                    wordFormat = WdSaveFormat.WdFormatDocumentDefault;
                    break;
                case WdDocumentType.WdTypeTemplate:
                    wordFormat = WdSaveFormat.WdFormatXmlTemplate;
                    break;
                default:
                    throw new NotSupportedException("WdDocumentType.WdTypeFrameset");
            }

            wordDocument.SaveAs(saveAsFilePath, wordFormat);
            // Closing without saving leaves the source file untouched; only the saved copy carries
            // the new format.
            wordDocument.Close(WdSaveOptions.WdDoNotSaveChanges);

            return saveAsFilePath;
        }

        public string ConvertToPdf(string inputFilePath, string outputPath = null)
        {
            if (!SupportsDocX)
                throw new Exception("Word must be 2007 upwards");

            var outputFilePath = GetOutputFilePath(inputFilePath, ".pdf", outputPath);
            var wordDocument = OpenWordDocument(inputFilePath);
            wordDocument.SaveAs(outputFilePath, WdSaveFormat.WdFormatPdf);
            wordDocument.Close(WdSaveOptions.WdDoNotSaveChanges);

            return outputFilePath;
        }

        public bool ConvertToXps(string sourceFilePath, out string outputFileName)
        {
            var wordDocument = OpenWordDocument(sourceFilePath);
            // The XPS file is always written beside the source. ChangeExtension accepts "xps"
            // without a leading dot.
            outputFileName = Path.ChangeExtension(sourceFilePath, "xps");
            wordDocument.SaveAs(outputFileName, WdSaveFormat.WdFormatXps);
            wordDocument.Close();

            // The result only reports whether the output file exists after saving.
            return File.Exists(outputFileName);
        }

        /// <summary>
        /// For input "C:\in\a.doc" and outputPath "D:\out", the result is "D:\out\a.docx". With a
        /// null outputPath, the result is "C:\in\a.docx". A null input returns null.
        /// </summary>
        private string GetOutputFilePath(string inputFilePath, string outputExtension, string outputPath = null)
        {
            if (inputFilePath == null)
                return null;

            string savedAsFilePath = null;
            if (outputPath == null)
                savedAsFilePath = inputFilePath;
            else
            {
                var filename = Path.GetFileName(inputFilePath);
                savedAsFilePath = Path.Combine(outputPath, filename);
            }

            return Path.ChangeExtension(savedAsFilePath, outputExtension);
        }
        
        private IDocument OpenWordDocument(string filePath)
        {
            // This depends on the constructor having created _application; if it is null, this
            // dereference throws.
            return _application.Documents.Open(filePath, false);
        }
    }
}
