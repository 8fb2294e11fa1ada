namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic
{
    public interface IInterviewSuperManager
    {
    }
}
