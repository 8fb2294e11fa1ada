namespace Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessObjects
{
    public interface IProductReleaseFile
    {
    }
}
