namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IRecordHubItem
    {
            int Id { get; set; }
}
}
