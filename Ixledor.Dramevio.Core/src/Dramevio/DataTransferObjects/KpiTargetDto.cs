using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IKpiTargetDto" />
    public class KpiTargetDto : CommonDataTransferObject, IKpiTargetDto
    {
        #region Properties

        /// <inheritdoc />
        public int UserId { get; set; }

        /// <inheritdoc />
        public byte KpiTargetType { get; set; }

        /// <inheritdoc />
        public decimal TargetValue { get; set; }

        /// <inheritdoc />
        public int NumberOfWeeks { get; set; }

        /// <inheritdoc />
        public DateTime StartDate { get; set; }

        /// <inheritdoc />
        public DateTime? EndDate { get; set; }

        #endregion
    }
}
