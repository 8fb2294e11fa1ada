/*
 * Four values set by order: Add 0, Delete 1, Created 2, Deleted 3.
 */
namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public enum AttachmentMessageCommand
    {
        Add,
        Delete,

        Created,
        Deleted
    }
}
