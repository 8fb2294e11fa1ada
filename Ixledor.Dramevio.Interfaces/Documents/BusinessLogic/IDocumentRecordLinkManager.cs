using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Documents.BusinessLogic
{
    public interface IDocumentRecordLinkManager : IBaseBusinessObjectManager<IDocumentRecordLink>
    {
            void MoveUncommittedItemsToWorkspaces();
        IList<IWorkspace<IDocumentRecordLink>> WorkSpaces { get; }
        /// <summary>
        /// Commits, or saves, all the items in the list.
        /// </summary>
        /// <param name="removeWorkSpace"></param>
        /// <returns></returns>
        bool CommitAll(bool removeWorkSpace = true);
        /// <summary>
        /// Finds a specific workspace based on the id of the working item
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        IWorkspace<IDocumentRecordLink> GetWorkSpaceByWorkItemId(int id);
        void RemoveItem(IDocumentRecordLink item);
        bool SetDocumentRecordLinkForDelete(int documentId, DramevioTableId linkedTableId, int linkedRecordId);
        ICollection<IDocumentRecordLink> Select(DramevioTableId? tableId = null, int? recordId = null, int? documentId = null);
        IDocumentRecordLink FirstOrDefault(Func<IDocumentRecordLink, bool> predicate);
        bool AddLink(int documentId, DramevioTableId tableId, int recordId, bool isPrimary = false);
}
}
