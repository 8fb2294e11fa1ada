namespace Ixledor.Dramevio.Interfaces.Reports.BusinessLogic
{
    public interface IBaseDashboardManager
    {
    }
}
