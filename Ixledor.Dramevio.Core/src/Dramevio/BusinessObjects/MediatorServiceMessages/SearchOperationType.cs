/*
 * Thirty-one search operations numbered 0 to 30 by position, with None as 0 and the default. Many
 * window and snap members share names with ScheduledCallsOperationType but not numbers, e.g.
 * BringToFront is 17 here and 2 there.
 */
namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public enum SearchOperationType
    {
        /// <summary>
        /// Lets a message carry no operation; ScheduledCallsOperationType has no such member.
        /// </summary>
        None,

        List,

        SearchCreation,

        SnapResults,

        CloseSearchById,

        DetachNavigatingSearches,

        RegisterChange,

        ReRun,

        OpenResults,

        OpenCombination,

        CvTextWords,

        CheckCollapsedMode,

        ObtainSnapState,

        SetStayOnTop,

        UnsetStayOnTop,

        SetWindowPosition,

        SetWindowSize,

        BringToFront,

        CheckPopOutIsOpen,

        SetViewModel,

        RegisterSnapViewMinimized,

        RegisterSnapViewRestored,

        GetManagementViewModel,

        ResultsPoppedOut,

        SearchManagementActivated,

        SearchManagementDeactivated,

        PopOutClosed,

        MinimizePopOut,

        RestorePopOut,

        DockResults,

        SwitchToSearchManagementView
    }
}
