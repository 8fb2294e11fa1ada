using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IMarketingPreferenceDto : ICommonDataTransferObject
    {
            /// <inheritdoc />
        int TableId { get; set; }
        /// <inheritdoc />
        int RecordId { get; set; }
        /// <inheritdoc />
        byte Preference { get; set; }
        /// <inheritdoc />
        bool OptionState { get; set; }
        /// <inheritdoc />
        DateTime? ExpiryDate { get; set; }
        /// <inheritdoc />
        int? ExpiryMonths { get; set; }
        /// <inheritdoc />
        string Notes { get; set; }
}
}
