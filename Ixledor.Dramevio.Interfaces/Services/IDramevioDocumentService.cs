using Ixledor.Dramevio.Interfaces.Documents.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Services
{
    public interface IDramevioDocumentService
    {
        /// <summary>
        /// Attaches a CV file to a person as a document, with its text and parsed data.
        /// </summary>
        bool AttachCvDocument(IDocumentSuperManager documentSuperManager, IDocument document, string cvDocumentFilePath, string cvText, byte[] cvBytes, int personId, bool includeSearchText, bool includeReadingText, string parsedCv);
    }
}
