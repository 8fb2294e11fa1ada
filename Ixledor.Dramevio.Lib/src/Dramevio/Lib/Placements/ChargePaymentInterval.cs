/*
 * Names the interval or basis of a charge or payment, with aliases sharing the numbers of earlier
 * members.
 */
namespace Ixledor.Dramevio.Lib.Placements
{
    /// <summary>
    /// Values are stored, so new intervals go after FixedFee (7).
    /// </summary>
    public enum ChargePaymentInterval
    {
        Undefined = 0,
        Hourly = 1,
        Daily = 2,
        Weekly = 3,
        Monthly = 4,
        Percentage = 5,
        Salary = 6,
        FixedFee = 7,
        /// <summary>
        /// Aliases add no values, so ToString on 0 or 5 may give any of the names sharing that
        /// number.
        /// </summary>
        Unknown = Undefined,
        None = Undefined,
        Percent = Percentage,
        ChargePaymentPercentage = Percentage,
        ChargePaymentPerHour = Hourly,
        Weeks = Weekly,
        NetMargin = 8,
        MarkupMargin = 9,
        ChargePaymentPer = 10,
        Different = 11,
        DeclarationSheet = 12,
        Year = 13,
        NoCost = 14,
        StageRebate = 15,
        FixedTermContractPayment = 16,
        AsItOccurs = 17
    }
}
