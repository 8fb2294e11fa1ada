/*
 * Bank account kinds numbered 0 to 7, with Unknown as the zero default for values that were never
 * set.
 */
namespace Ixledor.Dramevio.Lib.Banking
{
    public enum BankAccountType
    {
        Unknown = 0,
        CurrentAccount = 1,
        SavingsAccount = 2,
        StudentAccount = 3,
        GraduateAccount = 4,
        CashAccount = 5,
        ForeignCurrencyAccount = 6,
        BusinessAccount = 7
    }
}
