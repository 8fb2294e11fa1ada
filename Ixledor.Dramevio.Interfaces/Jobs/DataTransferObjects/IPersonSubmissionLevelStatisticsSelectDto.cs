namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IPersonSubmissionLevelStatisticsSelectDto
    {
            int Count { get; set; }
        byte RecordType { get; set; }
}
}
