namespace Ixledor.Dramevio.Interfaces.References.BusinessLogic
{
    public interface IReferenceManager
    {
    }
}
