using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface ICompanyCreditCheckSelectDto : ICompanyCreditCheckDto
    {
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
