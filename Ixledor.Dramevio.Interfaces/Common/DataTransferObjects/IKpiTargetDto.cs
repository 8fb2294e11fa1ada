using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IKpiTargetDto : ICommonDataTransferObject
    {
            /// <inheritdoc />
        int UserId { get; set; }
        /// <inheritdoc />
        byte KpiTargetType { get; set; }
        /// <inheritdoc />
        decimal TargetValue { get; set; }
        /// <inheritdoc />
        int NumberOfWeeks { get; set; }
        /// <inheritdoc />
        DateTime StartDate { get; set; }
        /// <inheritdoc />
        DateTime? EndDate { get; set; }
}
}
