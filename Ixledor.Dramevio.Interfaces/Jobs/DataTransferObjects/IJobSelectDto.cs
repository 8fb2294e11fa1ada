namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IJobSelectDto : IJobDto
    {
    }
}
