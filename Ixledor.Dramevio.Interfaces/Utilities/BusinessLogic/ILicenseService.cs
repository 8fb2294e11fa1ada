namespace Ixledor.Dramevio.Interfaces.Utilities.BusinessLogic
{
    public interface ILicenseService
    {
    }
}
