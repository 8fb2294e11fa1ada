namespace Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects
{
    public interface IRadarResultDto
    {
    }
}
