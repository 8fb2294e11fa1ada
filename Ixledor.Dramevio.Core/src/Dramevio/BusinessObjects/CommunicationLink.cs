using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Links a communication to a record in a table, with default flags and display order.
    /// </summary>
    [DataContract]
    public class CommunicationLink : CommonBusinessObject, ICommunicationLink
    {
        /// <summary>
        /// The id of this communication
        /// </summary>
        [DataMember(Name = "CommunicationId")]
        public int CommunicationId { get; set; }

        /// <summary>
        /// The id of the table this communication is linked to
        /// </summary>
        [DataMember(Name = "TableId")]
        public DramevioTableId TableId { get; set; }

        /// <summary>
        /// The id of the record in the table this communication is linked to
        /// </summary>
        [DataMember(Name = "RecordId")]
        public int RecordId { get; set; }

        /// <summary>
        /// This determines if this is the default telephone number for this table and record id
        /// </summary>
        [DataMember(Name = "IsDefaultBaseType")]
        public bool IsDefaultBaseType { get; set; }

        /// <summary>
        /// Sometimes we need to determine the order that the links are created in,
        /// as well as the order we want the UI controls to appear
        /// </summary>
        [DataMember(Name = "DisplayOrder")]
        public int DisplayOrder { get; set; }

        /// <summary>
        /// The extension of this link (if this link does not support an extension its ignored)
        /// </summary>
        [DataMember(Name = "Extension")]
        public string Extension { get; set; }

        /// <summary>
        /// Do we want to set this number as the default sms number?
        /// </summary>
        [DataMember(Name = "IsDefaultSms")]
        public bool IsDefaultSms { get; set; }

        public string Content { get; set; }

        public string PersonFirstName { get; set; }

        public string PersonLastName { get; set; }

        public string CompanyName { get; set; }

        public string PersonsName => PersonNameHelper.FullName(PersonFirstName, PersonLastName);

        [DataAdaptor(DtoType = typeof(DataTransferObjects.RecordImageDtoConvertible))]
        public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }

        /// <summary>
        /// Helper used to determine what part of the email address is the domain.
        /// If the Content was not an email address of a url, this will return null
        /// </summary>
        public string DomainFromAddress
        {
            get
            {
                if (string.IsNullOrEmpty(Content))
                    return null;

                int pos = Content.IndexOf('@');
                if (pos >= 0)
                    return Content.Substring(pos+1, Content.Length - (pos+1));

                pos = Content.IndexOf("www.", System.StringComparison.CurrentCultureIgnoreCase);
                if (pos >= 0)
                    return Content.Substring(pos+4, Content.Length - (pos+4));

                return null;
            }
        }
    }
}
