namespace Ixledor.Dramevio.Interfaces.Settings.UserPermissions
{
    public interface IDocumentUserPermissions
    {
    }
}
