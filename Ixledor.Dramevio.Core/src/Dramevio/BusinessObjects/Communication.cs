/*
 * Communication entry, such as a phone number, email or url, plus the data linking it to a table
 * record. Each Content or RecordType assignment recomputes SearchContent from the pair.
 * GetXElementRow flattens stored and derived values into the attributes of one XML Row element
 * through XmlParameterHelper. Convenience flags classify the entry by RecordType.
 */
using System.Runtime.Serialization;
using System.Xml.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies.Helpers;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Communications;

namespace Ixledor.Dramevio.BusinessObjects
{
    [DataContract]
    public class Communication : CommonBusinessObject, ICommunication, IBusinessObjectXElementRow
    {
        #region Fields

        private string _content;
        private CommunicationMethodRecordType _recordType;
        private string _searchContent;
        #endregion

        #region sql properties

        [DataMember(Name = "CommunicationMethodId")]
        public int CommunicationMethodId { get; set; }

        [DataMember(Name = "Content")]
        public string Content
        {
            get { return _content; }
            set
            {
                _content = value;
                // This setter has no equality check, so every assignment, even of the same text,
                // recomputes SearchContent. If Content is set before RecordType, the search text
                // is first built with the earlier type and rebuilt when RecordType is set.
                UpdateSearchContent();
            }
        }

        [DataMember(Name = "SearchContent")]
        public string SearchContent
        {
            get { return _searchContent; }
            // Code in the same assembly can store a value directly, but the next Content or
            // RecordType assignment overwrites it.
            internal set { _searchContent = value; }
        }

        public int DisplayOrder { get; set; }

        [DataMember(Name = "Name")]
        public string Name { get; set; }

        [DataMember(Name = "Description")]
        public string Description { get; set; }

        [DataMember(Name = "DiallingCode")]
        public string DiallingCode { get; set; }

        public DramevioTableId TableId { get; set; }

        public int RecordId { get; set; }

        public int CommunicationLinkId { get; set; }

        public bool IsDefaultBaseType { get; set; }

        public string Extension { get; set; }

        public string MethodName { get; set; }

        public string MethodDescription { get; set; }

        public CommunicationMethodRecordType RecordType
        {
            get { return _recordType; }
            set
            {
                _recordType = value;
                // Deserialisation sets Content through its setter but never this property, since
                // RecordType is not a data member. That search text is built with whatever record
                // type the object holds then.
                UpdateSearchContent();
            }
        }

        public CommunicationMethodSystemType SystemType { get; set; }

        public bool IsDefaultSms { get; set; }

        public bool CanReceiveSms { get; set; }
        #endregion

        #region Convenience properties

        /// <summary>
        /// ExtensionVisible and IsPhoneNumber test the same condition.
        /// </summary>
        public bool ExtensionVisible => RecordType == CommunicationMethodRecordType.Telephone;

        public bool IsPhoneNumber => RecordType == CommunicationMethodRecordType.Telephone;

        public bool IsUrl => RecordType == CommunicationMethodRecordType.Url;

        public bool IsEmail => RecordType == CommunicationMethodRecordType.Email;

        /// <summary>
        /// Computed from the current Content and type flags on every read. It is not a data member
        /// but is written into the XML row.
        /// </summary>
        public string ExtraSearchContent => SearchHelper.GetExtraSearchContent(Content, IsPhoneNumber, IsEmail);

        /// <summary>
        /// Combines Content with Extension through CommunicationHelper on every read.
        /// </summary>
        public string FullContent => CommunicationHelper.FullTelephone(Content, Extension);
        #endregion

        #region used for inserting a new communication
        /// <summary>
        /// Used for inserting a new default communication
        /// </summary>
        public ICommunicationLink InsertSingleLink { get; set; }
        #endregion

        /// <summary>
        /// Helper to update the search field of this communication
        /// </summary>
        private void UpdateSearchContent()
        {
            // The only place the search field is derived. Both the Content and RecordType setters
            // call it, so every assignment to either reruns it.
            _searchContent = SearchHelper.GenerateSearchContent(_content, _recordType);
        }

        /// <summary>
        /// Attributes follow the argument order. DisplayOrder, TableId, RecordId, the link id and
        /// the method fields are left out, and ExtraSearchContent is computed at call time.
        /// </summary>
        public XElement GetXElementRow()
        {
            return new XElement("Row",
                                XmlParameterHelper.GetXAttribute("Id", Id),
                                XmlParameterHelper.GetXAttribute("RecordStatus", RecordStatus),
                                XmlParameterHelper.GetXAttribute("CreatedUserId", CreatedUserId),
                                XmlParameterHelper.GetXAttribute("CreatedDateTime", CreatedDateTime),
                                XmlParameterHelper.GetXAttribute("ModifiedUserId", ModifiedUserId),
                                XmlParameterHelper.GetXAttribute("ModifiedDateTime", ModifiedDateTime),
                                XmlParameterHelper.GetXAttribute("CommunicationMethodId", CommunicationMethodId),
                                XmlParameterHelper.GetXAttribute("Content", Content),
                                XmlParameterHelper.GetXAttribute("SearchContent", SearchContent),
                                XmlParameterHelper.GetXAttribute("ExtraSearchContent", ExtraSearchContent),
                                XmlParameterHelper.GetXAttribute("Name", Name),
                                XmlParameterHelper.GetXAttribute("Description", Description),
                                XmlParameterHelper.GetXAttribute("Extension", Extension),
                                XmlParameterHelper.GetXAttribute("IsDefaultBaseType", IsDefaultBaseType),
                                XmlParameterHelper.GetXAttribute("IsDefaultSms", IsDefaultSms),
                                XmlParameterHelper.GetXAttribute("CanReceiveSms", CanReceiveSms)
                );
        }
    }
}
