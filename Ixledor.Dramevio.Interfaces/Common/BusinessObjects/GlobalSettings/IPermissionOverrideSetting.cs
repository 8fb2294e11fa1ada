namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings
{
    public interface IPermissionOverrideSetting
    {
    }
}
