using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface ICompanyCreditCheckDto : ICommonDataTransferObject
    {
        int CompanyId { get; set; }
        DateTime CheckedDate { get; set; }
        DateTime? NextCheckDate { get; set; }
        /// <summary>
        /// Nullable, so an unset limit is kept apart from a limit of zero.
        /// </summary>
        decimal? CreditLimit { get; set; }
        byte? CreditLimitInterval { get; set; }
        int? CreditLimitCurrencyId { get; set; }
        byte CreditLimitOption { get; set; }
        decimal? OutstandingBalance { get; set; }
        DateTime? LastOutstandingBalanceDateTime { get; set; }
        int CreditScore { get; set; }
        int CreditScoreSourceListItemId { get; set; }
        string Notes { get; set; }
    }
}
