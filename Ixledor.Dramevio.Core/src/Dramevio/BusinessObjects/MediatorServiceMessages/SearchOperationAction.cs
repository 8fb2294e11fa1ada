/*
 * Six actions numbered 0 to 5; the first four match ScheduledCallsOperationAction in both name and
 * number.
 */
namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public enum SearchOperationAction
    {
        Activate,

        Deactivate,

        CreateNew,

        Information,

        UiSizeChange,

        SnapChanged
    }
}
