using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ICommunicationSelectDto : ICommonDataTransferObject
    {
            int CommunicationLinkId { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
        int CommunicationMethodId { get; set; }
        string Content { get; set; }
        /// <summary>
        /// SearchContent and ExtraSearchContent are carried beside Content so lookups need not
        /// depend on the displayed form.
        /// </summary>
        string SearchContent { get; set; }
        int DisplayOrder { get; set; }
        bool IsDefaultBaseType { get; set; }
        string Name { get; set; }
        string Extension { get; set; }
        bool IsDefaultSms { get; set; }
        string MethodName { get; set; }
        string MethodDescription { get; set; }
        /// <summary>
        /// Copies of the method and link fields so one row carries everything needed for display.
        /// </summary>
        byte RecordType { get; set; }
        byte SystemType { get; set; }
        string Description { get; set; }
        bool CanReceiveSms { get; set; }
        string DiallingCode { get; set; }
}
}
