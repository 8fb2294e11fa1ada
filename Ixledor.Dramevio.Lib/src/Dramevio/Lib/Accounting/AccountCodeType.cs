/*
 * Account code kinds: None is the zero default and Payroll is 1.
 */
namespace Ixledor.Dramevio.Lib.Accounting
{
    public enum AccountCodeType
    {
        None = 0,
        Payroll = 1
    }
}
