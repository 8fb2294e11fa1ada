namespace Ixledor.Dramevio.Interfaces.Settings
{
    public interface IMandatoryRecordAssignmentItem
    {
            int RecordId { get; set; }
        int MinimumAssignments { get; set; }
}
}
