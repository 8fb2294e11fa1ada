namespace Ixledor.Dramevio.Interfaces.DataAccessObjects
{
    public interface IVisualSettingsDao
    {
    }
}
