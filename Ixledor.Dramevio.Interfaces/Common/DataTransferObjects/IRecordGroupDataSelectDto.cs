namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IRecordGroupDataSelectDto
    {
            int Id { get; set; }
        int ParentId { get; set; }
}
}
