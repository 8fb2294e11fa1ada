/*
 * Twenty-two call window and snap operations numbered 0 to 21. The names overlap
 * SearchOperationType but the numbers do not: SetStayOnTop is 3 here and 13 there, so convert
 * between the two by name, never by integer cast.
 */
namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public enum ScheduledCallsOperationType
    {
        SnapResults,

        CheckPopOutIsOpen,

        BringToFront,

        SetStayOnTop,

        UnsetStayOnTop,

        SetWindowPosition,

        SetWindowSize,

        SetViewModel,

        RegisterSnapViewMinimized,

        RegisterSnapViewRestored,

        CallsManagementActivated,

        CallsManagementDeactivated,

        GetManagementViewModel,

        ResultsPoppedOut,

        PopOutClosed,

        MinimizePopOut,

        RestorePopOut,

        CallsAvailable,

        NoCallsAvailable,

        ManagementClosed,

        DockResults,

        SwitchToMainView
    }
}
