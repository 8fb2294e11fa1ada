using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IIndustryRecordLinkDto" />
    public class IndustryRecordLinkDto : CommonDataTransferObject, IIndustryRecordLinkDto
    {
        #region Properties

        /// <inheritdoc />
        public int IndustryListItemId { get; set; }

        /// <inheritdoc />
        public int TableId { get; set; }

        /// <inheritdoc />
        public int RecordId { get; set; }

        /// <inheritdoc />
        public byte LinkType { get; set; }

        #endregion
    }
}
