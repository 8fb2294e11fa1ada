/*
 * Declares three compliance item states with explicit values zero to two.
 */
namespace Ixledor.Dramevio.Compliance.BusinessObjects
{
    public enum ComplianceItemStatusType
    {
        Status = 0,
        Draft = 1,
        Sending = 2
    }
}
