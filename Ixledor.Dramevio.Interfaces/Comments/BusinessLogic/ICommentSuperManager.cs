namespace Ixledor.Dramevio.Interfaces.Comments.BusinessLogic
{
    public interface ICommentSuperManager
    {
        ICommentManager CommentManager { get; }
        void ClearAllLists();
    }
}
