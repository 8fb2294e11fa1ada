using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using System.Collections.Generic;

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
            /// <summary>
        /// Count on the number of items in the list
        /// The List must have already been filled before calling this method
        /// </summary>
        int Count { get; }
        /// <summary>
        ///     Update the CV document search text.
        /// </summary>
        /// <param name="personId">The person id.</param>
        bool UpdateCvDocumentSearchText(int personId);
        /// <summary>
        ///     Updates the search text for a document.
        /// </summary>
        /// <param name="documentId">The document id.</param>
        /// <param name="searchText">The search Text</param>
        /// <returns>
        ///     <c>true</c> if the transaction was sucessful; otherwise, <c>false</c>.
        /// </returns>
        bool UpdateSearchText(int documentId, string searchText);
        void MoveUncommittedItemsToWorkspaces();
        IList<IWorkspace<IDocumentFile>> WorkSpaces { get; }
        /// <summary>
        /// Commits, or saves, all the items in the list.
        /// </summary>
        /// <param name="removeWorkSpace"></param>
        /// <returns></returns>
        bool CommitAll(bool removeWorkSpace = true);
}
}
