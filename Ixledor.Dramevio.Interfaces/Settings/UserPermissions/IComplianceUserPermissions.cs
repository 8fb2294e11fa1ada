namespace Ixledor.Dramevio.Interfaces.Settings.UserPermissions
{
    public interface IComplianceUserPermissions
    {
    }
}
