namespace Ixledor.Dramevio.Interfaces.SqlStopWord.BusinessLogic
{
    public interface IKeywordManager
    {
    }
}
