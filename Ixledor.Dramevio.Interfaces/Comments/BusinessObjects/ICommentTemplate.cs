namespace Ixledor.Dramevio.Interfaces.Comments.BusinessObjects
{
    public interface ICommentTemplate
    {
    }
}
