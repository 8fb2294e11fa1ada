/*
 * The single member, FirstRecordCardSelected, is 0, which is also the default.
 */
namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public enum SchedulesCallsMessageType
    {
        FirstRecordCardSelected
    }
}
