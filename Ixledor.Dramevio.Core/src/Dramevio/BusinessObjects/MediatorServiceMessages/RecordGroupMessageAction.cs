/*
 * None is 0, so an unset action reads as None; the real actions run 1 to 3.
 */
namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public enum RecordGroupMessageAction
    {
        None,
        NewShare,
        GroupsAssigned,
        FavoriteAssigned

    }
}
