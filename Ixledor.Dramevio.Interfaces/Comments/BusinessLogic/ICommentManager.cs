namespace Ixledor.Dramevio.Interfaces.Comments.BusinessLogic
{
    public interface ICommentManager
    {
        /// <summary>
        /// Drops the comments not yet saved.
        /// </summary>
        void CancelAll();
    }
}
