namespace Ixledor.Dramevio.Interfaces.Settings.BusinessObjects
{
    public interface IBaseUserPreferences
    {
    }
}
