namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IActiveWorkDataSelectDto
    {
            string DocumentActivityHistoryData { get; set; }
}
}
