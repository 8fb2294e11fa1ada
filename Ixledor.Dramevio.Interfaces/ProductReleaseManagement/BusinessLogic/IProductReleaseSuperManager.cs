namespace Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessLogic
{
    public interface IProductReleaseSuperManager
    {
    }
}
