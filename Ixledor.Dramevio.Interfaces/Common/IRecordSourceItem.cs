namespace Ixledor.Dramevio.Interfaces.Common
{
    public interface IRecordSourceItem
    {
    }
}
