/*
 * Four actions numbered 0 to 3, with the same names and numbers as the first four of
 * SearchOperationAction.
 */
namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public enum ScheduledCallsOperationAction
    {
        Activate,

        Deactivate,

        CreateNew,

        Information
    }
}
