using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface ICommunicationLink : ICommonBusinessObject
    {
            /// <summary>
        /// The id of this communication
        /// </summary>
        int CommunicationId { get; set; }
        /// <summary>
        /// The id of the table this communication is linked to
        /// </summary>
        DramevioTableId TableId { get; set; }
        /// <summary>
        /// The id of the record in the table this communication is linked to
        /// </summary>
        int RecordId { get; set; }
        /// <summary>
        /// This determines if this is the default telephone number for this table and record id
        /// </summary>
        bool IsDefaultBaseType { get; set; }
        /// <summary>
        /// Sometimes we need to determine the order that the links are created in,
        /// as well as the order we want the UI controls to appear
        /// </summary>
        int DisplayOrder { get; set; }
        /// <summary>
        /// The extension of this link (if this link does not support an extension its ignored)
        /// </summary>
        string Extension { get; set; }
        /// <summary>
        /// Do we want to set this number as the default sms number?
        /// </summary>
        bool IsDefaultSms { get; set; }
        /// <summary>
        /// Helper used to determine what part of the email address is the domain.
        /// If the Content was not an email address of a url, this will return null
        /// </summary>
        string DomainFromAddress { get; }
        string PersonFirstName { get; set; }
        string PersonLastName { get; set; }
        string Content { get; set; }
        RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }
        string CompanyName { get; set; }
}
}
