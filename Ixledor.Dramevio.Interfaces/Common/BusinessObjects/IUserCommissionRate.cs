using System;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IUserCommissionRate : ICommonBusinessObject
    {
            int UserId { get; set; }
        DateTime StartDate { get; set; }
        decimal CommissionRate { get; set; }
        decimal CommissionStartValue { get; set; }
}
}
