/*
 * Carries one document and its file payload for insertion against a single record. Each stored
 * value is exposed as a data contract member under a fixed name, while the record links stay
 * outside the contract. GetXElementRow flattens the object, its inherited audit fields included,
 * into a single XML "Row" element with one attribute per value, and the record links travel inside
 * it as encoded XML text.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies.Helpers;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Lib.DocumentTemplates;
using Ixledor.Common.Lib.Extensions;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// This is a business object for a single document to insert for a single record.
    /// </summary>
    [DataContract]
    public class SingleDocumentInsertObject : CommonBusinessObject, ISingleInsertDocumentObject
    {
        #region Properties

        /// <summary>
        /// Explicit member names keep the serialised names fixed even if a property is renamed.
        /// </summary>
        [DataMember(Name = "Name")]
        public string Name { get; set; }

        [DataMember(Name = "FileName")]
        public string FileName { get; set; }

        [DataMember(Name = "CategoryListItemId")]
        public int? CategoryListItemId { get; set; }

        [DataMember(Name = "Description")]
        public string Description { get; set; }

        [DataMember(Name = "TemplateType")]
        public DocumentTemplateType TemplateType { get; set; }

        [DataMember(Name = "IsDefault")]
        public bool IsDefault { get; set; }

        [DataMember(Name = "OwnerUserId")]
        public int? OwnerUserId { get; set; }

        [DataMember(Name = "OutlookId")]
        public string OutlookId { get; set; }

        /// <summary>
        /// File bytes travel as Base64 text; the header is kept apart from the content.
        /// </summary>
        [DataMember(Name = "Base64FileContent")]
        public string Base64FileContent { get; set; }

        [DataMember(Name = "Base64FileHeader")]
        public string Base64FileHeader { get; set; }

        /// <summary>
        /// Nullable, so a payload may state no compression version.
        /// </summary>
        [DataMember(Name = "CompressionVersion")]
        public PackVersion? CompressionVersion { get; set; }

        /// <summary>
        /// Nullable, so a payload may state no encryption version.
        /// </summary>
        [DataMember(Name = "EncryptionVersion")]
        public PackVersion? EncryptionVersion { get; set; }

        /// <summary>
        /// Not nullable, so an unset value serialises as the default DateTime rather than being
        /// absent.
        /// </summary>
        [DataMember(Name = "FileDateTime")]
        public DateTime FileDateTime { get; set; }

        /// <summary>
        /// Not nullable, so an unset size is sent as zero.
        /// </summary>
        [DataMember(Name = "FileSize")]
        public long FileSize { get; set; }

        [DataMember(Name = "SearchText")]
        public string SearchText { get; set; }

        [DataMember(Name = "ReadingText")]
        public string ReadingText { get; set; }

        /// <summary>
        /// Not a data member, so contract serialisation skips it; initialised to an empty list so
        /// GetXElementRow never converts a null collection.
        /// </summary>
        public List<IDocumentRecordLink> DocumentRecordLinks { get; set; } = new List<IDocumentRecordLink>();

        #endregion

        #region Methods
        /// <summary>
        /// Attributes are built from the inherited Id, status and audit fields followed by this
        /// class's own values, each through the same helper, so names match the property names
        /// exactly.
        /// </summary>
        public XElement GetXElementRow()
        {
            // The links are turned into an XML parameter and then Base64 text, so they sit in one
            // attribute rather than as child elements of the row.
            return new XElement("Row",
                                XmlParameterHelper.GetXAttribute("Id", Id),
                                XmlParameterHelper.GetXAttribute("RecordStatus", RecordStatus),
                                XmlParameterHelper.GetXAttribute("CreatedUserId", CreatedUserId),
                                XmlParameterHelper.GetXAttribute("CreatedDateTime", CreatedDateTime),
                                XmlParameterHelper.GetXAttribute("ModifiedUserId", ModifiedUserId),
                                XmlParameterHelper.GetXAttribute("ModifiedDateTime", ModifiedDateTime),
                                XmlParameterHelper.GetXAttribute("Name", Name),
                                XmlParameterHelper.GetXAttribute("FileName", FileName),
                                XmlParameterHelper.GetXAttribute("CategoryListItemId", CategoryListItemId),
                                XmlParameterHelper.GetXAttribute("Description", Description),
                                XmlParameterHelper.GetXAttribute("TemplateType", TemplateType),
                                XmlParameterHelper.GetXAttribute("IsDefault", IsDefault),
                                XmlParameterHelper.GetXAttribute("OwnerUserId", OwnerUserId),
                                XmlParameterHelper.GetXAttribute("OutlookId", OutlookId),
                                XmlParameterHelper.GetXAttribute("Base64FileContent", Base64FileContent),
                                XmlParameterHelper.GetXAttribute("Base64FileHeader", Base64FileHeader),
                                XmlParameterHelper.GetXAttribute("CompressionVersion", CompressionVersion),
                                XmlParameterHelper.GetXAttribute("EncryptionVersion", EncryptionVersion),
                                XmlParameterHelper.GetXAttribute("FileDateTime", FileDateTime),
                                XmlParameterHelper.GetXAttribute("FileSize", FileSize),
                                XmlParameterHelper.GetXAttribute("ReadingText", ReadingText),
                                XmlParameterHelper.GetXAttribute("SearchText", SearchText),
                                XmlParameterHelper.GetXAttribute("DocumentRecordLinkXmlData", XmlParameterHelper.ToXmlSqlParameter(DocumentRecordLinks).ToBase64String()));
        }
        #endregion
    }
}
