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
    }
}
