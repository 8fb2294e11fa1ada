using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.BusinessObjects
{
    public interface ICompanyCreditCheck : ICommonBusinessObject
    {
        DateTime CheckedDate { get; set; }
        DateTime? NextCheckDate { get; set; }
        decimal? CreditLimit { get; set; }
        IntervalType? CreditLimitInterval { get; set; }
        int? CreditLimitCurrencyId { get; set; }
        byte CreditLimitOption { get; set; }
        int CompanyId { get; set; }
        decimal? OutstandingBalance { get; set; }
        DateTime? LastOutstandingBalanceDateTime { get; set; }
        int CreditScore { get; set; }
        int CreditScoreSourceListItemId { get; set; }
        string Notes { get; set; }
    }
}
