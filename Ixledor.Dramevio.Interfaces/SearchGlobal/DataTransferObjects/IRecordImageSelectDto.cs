namespace Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects
{
    public interface IRecordImageSelectDto
    {
    }
}
