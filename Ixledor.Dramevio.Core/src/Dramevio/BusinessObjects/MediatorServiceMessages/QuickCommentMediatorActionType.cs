/*
 * Two quick comment actions: AddComment 0, the default, and ManageComments 1.
 */
namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public enum QuickCommentMediatorActionType
    {
        AddComment,
        ManageComments
    }
}
