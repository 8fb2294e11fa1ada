namespace Ixledor.Dramevio.Interfaces
{
    public interface IList<T>
    {
    }
}
