/*
 * Kinds of record an integration link refers to, numbered 0 to 4, with None as the default.
 */
namespace Ixledor.Dramevio.Lib.Accounting
{
    public enum IntegrationLinkType
    {
        None = 0,
        Company = 1,
        Contact = 2,
        PayRate = 3,
        Supplier = 4
    }
}
