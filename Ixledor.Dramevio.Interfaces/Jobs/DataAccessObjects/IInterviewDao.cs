namespace Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects
{
    public interface IInterviewDao
    {
    }
}
