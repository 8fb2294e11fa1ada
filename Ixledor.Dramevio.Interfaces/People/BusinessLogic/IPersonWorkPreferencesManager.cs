namespace Ixledor.Dramevio.Interfaces.People.BusinessLogic
{
    public interface IPersonWorkPreferencesManager
    {
    }
}
