/*
 * Thirty-two org chart message kinds numbered 0 to 31 by position, with Refresh as 0 and the
 * default. SelectLineManager (28) and LineManagerSelect (29) are separate values despite their
 * near-identical names, so a handler must match the exact member.
 */
namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public enum OrgChartMessageType
    {
        Refresh,
        ExpandContact,
        ToggleAsTopLevel,
        RemoveManager,
        Delete,
        ReplaceAsManager,
        OpenRecord,
        Shrink,
        Expand,
        Configure,
        SideBar,
        Rebuild,
        OrphanedCountChanged,
        StartDragFromContactList,
        CheckContactListDragOverTargetItem,
        MoveDepartment,
        SetTopLevelOnly,
        DragEnded,
        SetContactInView,
        UndoLastAssignment,
        NavigatePriorContact,
        NavigateNextContact,
        PinContact,
        UnPinContact,
        LocateContact,
        ShowHelp,
        ShowStats,
        ToggleExpandContact,
        SelectLineManager,
        LineManagerSelect,
        CheckIsOrgChartInView,
        ManagerAssigned,
    }
}
