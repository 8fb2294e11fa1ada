namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IJobRecordStatistics
    {
    }
}
