/*
 * Invoice, credit, proforma and quotation kinds with fixed numbers. No member uses 10, so
 * SopProforma is 11 and the values have a gap.
 */
namespace Ixledor.Dramevio.Lib.Accounting
{
    public enum InvoiceType
    {
        ProductInvoice    =  0,
        SopInvoice        =  1,
        ServiceInvoice    =  2,
        ProductCredit     =  3,
        ServiceCredit     =  4,
        ProductProforma   =  5,
        ProductQuotation  =  6,
        ServiceProforma   =  7,
        ServiceQuotation  =  8,
        SopQuote          =  9,
        SopProforma       = 11
    }
}
