using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IMarketingData
    {
            /// <summary>
        /// Must follow the same priority as RecordId so that the id and the table stay paired.
        /// </summary>
        DramevioTableId TableId { get; }
        /// <summary>
        /// Priority is contact id, then company id, then person. An id of zero or less counts as
        /// absent.
        /// </summary>
        int RecordId { get; }
        bool IsInvalidEntry { get; set; }
        string CommunicationData { get; set; }
}
}
