namespace Ixledor.Dramevio.Interfaces.Settings.UserPermissions
{
    public interface IBaseMainRecordUserPermissions
    {
    }
}
