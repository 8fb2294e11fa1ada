namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessLogic
{
    public interface ICommunityPostSuperManager
    {
    }
}
