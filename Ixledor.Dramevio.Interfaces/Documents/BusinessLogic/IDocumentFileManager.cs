using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Documents.BusinessLogic
{
    public interface IDocumentFileManager : IBaseBusinessObjectManager<IDocumentFile>
    {
        /// <summary>
        ///     Select a single record of this data type from the database by it's Id.
        /// </summary>
        /// <param name="id">The Id of the record to select.</param>
        /// <param name="includeContent">Whether to include the file content.</param>
        /// <param name="includePlainText">Whether to include the plain text.</param>
        /// <returns>The record that was selected.</returns>
        IDocumentFile SelectFirst(int id, bool includeContent, bool includePlainText = false);
    }
}
