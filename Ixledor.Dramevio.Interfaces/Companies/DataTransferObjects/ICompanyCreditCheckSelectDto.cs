using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface ICompanyCreditCheckSelectDto : ICommonDataTransferObject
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
        string CompanyName { get; set; }
        byte CreditCheckCompliantLevel { get; set; }
        string CreditScoreSource { get; set; }
        int? LiveJobCount { get; set; }
        int? LivePersonSubmissionCount { get; set; }
        int? LivePlacementCount { get; set; }
        string CurrencyDisplaySymbol { get; set; }
        int CreditCheckCount { get; set; }
        /// <summary>
        /// Decimal, so an average such as 7 and 8 over two checks gives 7.5 rather than being cut
        /// to 7.
        /// </summary>
        decimal AverageCreditScore { get; set; }
        DateTime FirstCreatedDateTime { get; set; }
        DateTime CompanyCreatedDateTime { get; set; }
        int DocumentCount { get; set; }
        string DocumentName { get; set; }
        string DocumentFileName { get; set; }
        int? DocumentFileId { get; set; }
}
}
