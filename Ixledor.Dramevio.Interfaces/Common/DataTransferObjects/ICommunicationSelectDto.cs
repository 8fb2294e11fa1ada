using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ICommunicationSelectDto : ICommonDataTransferObject, ICommunicationDto
    {
            int CommunicationLinkId { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
        int DisplayOrder { get; set; }
        bool IsDefaultBaseType { get; set; }
        string Extension { get; set; }
        bool IsDefaultSms { get; set; }
        string MethodName { get; set; }
        string MethodDescription { get; set; }
        /// <summary>
        /// Copies of the method and link fields so one row carries everything needed for display.
        /// </summary>
        byte RecordType { get; set; }
        byte SystemType { get; set; }
        bool CanReceiveSms { get; set; }
}
}
