using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IMarketingPreferenceDto" />
    public class MarketingPreferenceDto : CommonDataTransferObject, IMarketingPreferenceDto
    {
        #region Properties

        /// <inheritdoc />
        public int TableId { get; set; }

        /// <inheritdoc />
        public int RecordId { get; set; }

        /// <inheritdoc />
        public byte Preference { get; set; }

        /// <inheritdoc />
        public bool OptionState { get; set; }

        /// <inheritdoc />
        public DateTime? ExpiryDate { get; set; }

        /// <inheritdoc />
        public int? ExpiryMonths { get; set; }

        /// <inheritdoc />
        public string Notes { get; set; }

        #endregion
    }
}
