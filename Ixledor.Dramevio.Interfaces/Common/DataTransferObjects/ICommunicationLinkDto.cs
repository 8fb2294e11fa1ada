using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ICommunicationLinkDto : ICommonDataTransferObject
    {
            int CommunicationId { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
        /// <summary>
        /// Default flags mark the preferred entry of its kind for the record; nothing here stops
        /// more than one being set.
        /// </summary>
        bool IsDefaultBaseType { get; set; }
        int DisplayOrder { get; set; }
        string Extension { get; set; }
        bool IsDefaultSms { get; set; }
}
}
