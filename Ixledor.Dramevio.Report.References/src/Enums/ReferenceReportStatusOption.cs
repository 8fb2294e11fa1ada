/*
 * Four report status filters, numbered 1 to 4 so each fits the byte sent to the database.
 */
namespace Ixledor.Dramevio.Report.References.Enums
{
    public enum ReferenceReportStatusOption
    {
        Outstanding = 1,
        ReceivedOrNotObtainable = 2,
        Received = 3,
        NotObtainable = 4
    }
}
