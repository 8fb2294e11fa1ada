namespace Ixledor.Dramevio.Interfaces.Documents.BusinessObjects
{
    public interface IEmailFileAttachment
    {
            void Dispose();
        bool DeleteAfterProcess { get; set; }
        string DisplayFileName { get; }
        string FilePath { get; }
        string OriginalFilePath { get; }
}
}
