/*
 * Declares two message kinds whose implicit values are zero and one, so reordering them changes
 * their numbers.
 */
namespace Ixledor.Dramevio.Compliance.MediatorMessages
{
    public enum MediatorMessageType
    {
        CustomFieldValuesChanged,
        ComplianceItemsUpdated
    }
}
