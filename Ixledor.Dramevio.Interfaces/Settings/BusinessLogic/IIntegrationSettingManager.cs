namespace Ixledor.Dramevio.Interfaces.Settings.BusinessLogic
{
    public interface IIntegrationSettingManager
    {
    }
}
