/*
 * Turns one new document and its record links into a single XML "Row" element for an insert.
 * GetXElementRow copies the document's metadata into attributes, packs the file content and header
 * bytes through the binary data helper taken from the IoC container, and nests the record links as
 * XML text inside one attribute. Document must be set before the call, because it is dereferenced
 * first.
 */
using System.Xml.Linq;
using Ixledor.Common.DataProxies.Helpers;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using System.Collections.Generic;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Provides helper methods and properties to work with <code>DocumentRecordInsertObject</code>
    /// </summary>
    public class DocumentRecordInsertObject : IDocumentRecordInsertObject
    {
        #region Implementation of IBusinessObject

        /// <summary>
        /// Gets or sets the document.
        /// </summary>
        /// <value>
        /// The document.
        /// </value>
        public IDocument Document { get; set; }

        /// <summary>
        /// Gets or sets the record links.
        /// </summary>
        /// <value>
        /// The record links.
        /// </value>
        public IList<IDocumentRecordLink> RecordLinks { get; set; }

        #endregion Implementation of IBusinessObject

        #region Implementation of IBusinessObjectXElementRow

        /// <summary>
        /// Gets the element row.
        /// </summary>
        /// <returns>Element row.</returns>
        public XElement GetXElementRow()
        {
            // The raw content bytes are packed with both flags set, and the packed result, not the
            // raw bytes, goes into the FileContent attribute. The EncryptionVersion and
            // CompressionVersion attributes are read from Document separately, not from this call.
            var packedFileContent = IoC.Resolve<IBinaryDataHelper>().Pack(Document.FileContent, true, true);
            // The header is packed on its own, with the same flags as the content, so each
            // attribute holds an independently packed value.
            var packedFileHeader = IoC.Resolve<IBinaryDataHelper>().Pack(Document.FileHeader, true, true);
            
            // Every attribute except FileContent, FileHeader and AdditionalRecordLinksXml comes
            // straight from a Document property. RecordLinks is turned into an XML string by
            // ToXmlSqlParameter, so the links travel inside the same row as the document.
            return new XElement("Row",
                XmlParameterHelper.GetXAttribute("Name", Document.Name),
                XmlParameterHelper.GetXAttribute("Description", Document.Description),
                XmlParameterHelper.GetXAttribute("FileName", Document.FileName),
                XmlParameterHelper.GetXAttribute("FileExtension", Document.FileExtension),
                XmlParameterHelper.GetXAttribute("CategoryListItemId", Document.CategoryListItemId),
                XmlParameterHelper.GetXAttribute("TemplateType", Document.TemplateType),
                XmlParameterHelper.GetXAttribute("IsDefault", Document.IsDefault),
                XmlParameterHelper.GetXAttribute("TableId", Document.TableId),
                XmlParameterHelper.GetXAttribute("RecordId", Document.RecordId),
                XmlParameterHelper.GetXAttribute("OwnerUserId", Document.OwnerUserId),
                XmlParameterHelper.GetXAttribute("OutlookId", Document.OutlookId),
                XmlParameterHelper.GetXAttribute("FileContent", packedFileContent),
                XmlParameterHelper.GetXAttribute("FileHeader", packedFileHeader),
                XmlParameterHelper.GetXAttribute("EncryptionVersion", Document.EncryptionVersion),
                XmlParameterHelper.GetXAttribute("CompressionVersion", Document.CompressionVersion),
                XmlParameterHelper.GetXAttribute("FileDateTime", Document.FileDateTime),
                XmlParameterHelper.GetXAttribute("FileSize", Document.FileSize),
                XmlParameterHelper.GetXAttribute("SearchText", Document.SearchText),
                XmlParameterHelper.GetXAttribute("ReadingText", Document.ReadingText),
                XmlParameterHelper.GetXAttribute("AdditionalRecordLinksXml", XmlParameterHelper.ToXmlSqlParameter(RecordLinks))
                );

        }

        #endregion Implementation of IBusinessObjectXElementRow
    }
}
