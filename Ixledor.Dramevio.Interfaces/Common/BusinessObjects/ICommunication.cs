using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Communications;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface ICommunication : ICommonBusinessObject, IBusinessObjectXElementRow
    {
            int CommunicationMethodId { get; set; }
        string Content { get; set; }
        /// <summary>
        /// The internal setter stores the value directly without recomputing it.
        /// </summary>
        string SearchContent { get; }
        string ExtraSearchContent { get; }
        string Name { get; set; }
        string Description { get; set; }
        string DiallingCode { get; set; }
        /// <summary>
        /// Used for inserting a new default communication
        /// </summary>
        ICommunicationLink InsertSingleLink { get; set; }
        CommunicationMethodRecordType RecordType { get; set; }
        bool CanReceiveSms { get; set; }
        DramevioTableId TableId { get; set; }
        int RecordId { get; set; }
        bool IsDefaultBaseType { get; set; }
        int CommunicationLinkId { get; set; }
        CommunicationMethodSystemType SystemType { get; set; }
        string Extension { get; set; }
        bool IsDefaultSms { get; set; }
        bool IsPhoneNumber { get; }
        /// <summary>
        /// Telephone content combined with its extension.
        /// </summary>
        string FullContent { get; }
}
}
