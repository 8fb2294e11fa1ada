/*
 * Holds a user's commission rate from a start date, with a start value; both amounts are decimal,
 * so they keep exact base-10 values rather than binary floating-point approximations.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public partial class UserCommissionRateDto : CommonDataTransferObject, IUserCommissionRateDto
    {
        public int UserId { get; set; }

        public System.DateTime StartDate { get; set; }

        public decimal CommissionRate { get; set; }

        public decimal CommissionStartValue { get; set; }
    }
}
