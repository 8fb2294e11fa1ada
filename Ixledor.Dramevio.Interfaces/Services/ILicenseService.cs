namespace Ixledor.Dramevio.Interfaces.Services
{
    public interface ILicenseService
    {
    }
}
