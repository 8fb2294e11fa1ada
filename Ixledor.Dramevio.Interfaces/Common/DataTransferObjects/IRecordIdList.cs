namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IRecordIdList
    {
            int Id { get; set; }
}
}
