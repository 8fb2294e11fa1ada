namespace Ixledor.Dramevio.Interfaces.Services
{
    public interface IDramevioDocumentService
    {
    }
}
