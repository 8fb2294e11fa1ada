/*
 * Two job activity message kinds: OpenRecordCardView 0 and PhotoVisibilityChanged 1.
 */
namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public enum JobActivityMessageType
    {
        OpenRecordCardView,
        PhotoVisibilityChanged,
    }

}
