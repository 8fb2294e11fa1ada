namespace Ixledor.Dramevio.Interfaces.Comments.BusinessLogic
{
    public interface ICommentSuperManager
    {
    }
}
