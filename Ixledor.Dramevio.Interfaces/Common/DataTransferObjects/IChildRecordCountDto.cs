namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IChildRecordCountDto
    {
    }
}
