namespace Ixledor.Dramevio.Interfaces.References.BusinessObjects
{
    public interface IReference
    {
    }
}
