using System;
using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IUserCommissionRateDto : ICommonDataTransferObject
    {
            int UserId { get; set; }
        /// <summary>
        /// Rates are keyed by StartDate, so several rows per user can exist.
        /// </summary>
        DateTime StartDate { get; set; }
        decimal CommissionRate { get; set; }
        /// <summary>
        /// CommissionRate and CommissionStartValue are plain decimals; neither sign nor scale is
        /// enforced here.
        /// </summary>
        decimal CommissionStartValue { get; set; }
}
}
