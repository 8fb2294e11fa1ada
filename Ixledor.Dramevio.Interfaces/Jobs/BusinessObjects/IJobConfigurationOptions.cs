namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IJobConfigurationOptions
    {
    }
}
