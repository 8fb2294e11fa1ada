namespace Ixledor.Dramevio.Lib.Accounting
{
    /// <summary>
    /// Represents the accounting system that dramevio is integrated with.
    /// </summary>
    public enum AccountingIntegrationType
    {
        /// <summary>
        /// None (0) means no accounting integration and is the default.
        /// </summary>
        None = 0,
        SageAccounts = 1,
        SagePayroll = 2,
        TempaidPayroll = 3,
    }
}
