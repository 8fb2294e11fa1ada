namespace Ixledor.Dramevio.Interfaces.Documents.BusinessObjects
{
    public interface IEmailFileAttachment
    {
            void Dispose();
}
}
