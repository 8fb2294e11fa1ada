namespace Ixledor.Dramevio.Interfaces.BusinessLogic
{
    public interface ITestDataManager
    {
    }
}
