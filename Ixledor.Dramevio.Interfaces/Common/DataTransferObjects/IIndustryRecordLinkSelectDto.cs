using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IIndustryRecordLinkSelectDto : ICommonDataTransferObject
    {
            /// <inheritdoc />
        int IndustryListItemId { get; set; }
        /// <inheritdoc />
        int TableId { get; set; }
        /// <inheritdoc />
        int RecordId { get; set; }
        /// <inheritdoc />
        byte LinkType { get; set; }
        /// <inheritdoc />
        string Name { get; set; }
}
}
