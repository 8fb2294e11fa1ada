/*
 * Manages links between documents and records, where each link is identified by a document id, a
 * table id and a record id. It builds on a base manager that holds loaded Items and pending
 * WorkSpaces. AddLink, SetLinkAsPrimary and DeleteLinksByRecordTableId commit straight away.
 * CreateLinkWorkspace, SetDocumentRecordLinkForDelete and RemoveLinkWorkspace only change the
 * pending workspaces and leave committing to the caller. Duplicate and match checks scan these
 * in-memory collections by the three ids.
 */
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class DocumentRecordLinkManager : Ixledor.Common.Managers.BaseBusinessObjectManager<IDocumentRecordLink, Ixledor.Dramevio.BusinessObjects.DocumentRecordLink, IDocumentRecordLinkSelectDto, IDocumentRecordLinkDto>,
        IDocumentRecordLinkManager
    {
        /// <summary>
        /// Typed handle on the link DAO so Select can use its three-way filter; each constructor
        /// assigns it.
        /// </summary>
        private readonly IDocumentRecordLinkDao _dao;

        public DocumentRecordLinkManager() : this(new DocumentRecordLinkDao(null), new DocumentRecordLinkAdaptor(), null, null)
        {
            _dao = (IDocumentRecordLinkDao)Dao;
        }

        public DocumentRecordLinkManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new DocumentRecordLinkDao(dataProxy), new DocumentRecordLinkAdaptor(), managerOptionMode, null)
        {
            _dao = (IDocumentRecordLinkDao)Dao;
        }

        public DocumentRecordLinkManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new DocumentRecordLinkDao(dataProxy), new DocumentRecordLinkAdaptor(), managerOptionMode, userProxy)
        {
            _dao = (IDocumentRecordLinkDao)Dao;
        }
        /// <summary>
        /// Every other constructor chains into this one, which also sets the table id the base
        /// manager uses for this entity.
        /// </summary>
        public DocumentRecordLinkManager(IDocumentRecordLinkDao dao, ICommonWorkspaceAdaptor<IDocumentRecordLink, IDocumentRecordLinkSelectDto, IDocumentRecordLinkDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            TableId = (int)Ixledor.Dramevio.Lib.Common.DramevioTableId.DOCUMENT_RECORD_LINK;
        }

        public ICollection<IDocumentRecordLink> Select(DramevioTableId? tableId = null, int? recordId = null, int? documentId = null)
        {
            // The nullable enum is cast to a nullable int only when set, so a missing table filter
            // is passed as null rather than being converted.
            return RunToListAdaptor(() => _dao.Select(tableId == null ? null : (int?)tableId, recordId, documentId), false);
        }

        public bool AddLink(int documentId, DramevioTableId tableId, int recordId, bool isPrimary = false)
        {
            // The duplicate check scans loaded Items only; when the same document, table and
            // record triple is already there, nothing is inserted and false is returned.
            if (GetExistingLink(documentId, tableId, recordId) != null) return false;
            var ws = CreateWorkSpaceForInsert();
            ws.Item.DocumentId = documentId;
            ws.Item.TableId = tableId;
            ws.Item.RecordId = recordId;
            ws.Item.IsPrimary = isPrimary;
            return ws.Commit(true);
        }

        public IDocumentRecordLink GetExistingLink(int documentId, DramevioTableId tableId, int recordId)
        {
            foreach (var link in Items)
            {
                if (link.DocumentId == documentId && link.TableId == tableId && link.RecordId == recordId)
                    return link;
            }

            return null;
        }
        public bool DeleteLinksByRecordTableId(DramevioTableId tableId, int recordId)
        {
            // Every loaded link for the table and record gets a delete workspace, whatever its
            // document. CommitAll is still called when nothing matches.
            for (var i = Count - 1; i >= 0; i--)
                if (Items[i].TableId == tableId && Items[i].RecordId == recordId)
                    CreateWorkSpaceForDelete(Items[i]);
            return CommitAll(true);
        }
        public bool SetLinkAsPrimary(IDocumentRecordLink link)
        {
            // Only this link's IsPrimary is set to true; other links to the same record are not
            // touched here.
            var ws = CreateWorkSpaceForModification(link);
            ws.Item.IsPrimary = true;
            return ws.Commit(true);
        }

        public bool SetDocumentRecordLinkForDelete(int documentId, DramevioTableId linkedTableId, int linkedRecordId)
        {
            // A pending workspace for the same triple is switched to Delete in place, so no second
            // workspace is created for it. The search stops at the first match.
            foreach (var ws in WorkSpaces)
                if (ws.Item.DocumentId == documentId && ws.Item.RecordId == linkedRecordId &&
                ws.Item.TableId == linkedTableId)
                {
                    ws.Mode = WorkspaceAction.Delete;
                    return true;
                }

            // With no pending workspace, the first matching loaded link gets a delete workspace;
            // false means neither collection held the triple.
            foreach (var drl in Items)
                if (drl.DocumentId == documentId && drl.RecordId == linkedRecordId && drl.TableId == linkedTableId)
                {
                    CreateWorkSpaceForDelete(drl);
                    return true;
                }
            return false;
        }

        public void CreateLinkWorkspace(int documentId, DramevioTableId tableId, int recordId)
        {
            // Only pending workspaces are checked, not loaded Items, and IsPrimary keeps its
            // default on the new item.
            if (GetWorkspaceByValues(documentId, tableId, recordId) != null) return;
            var ws = CreateWorkSpaceForInsert();
            ws.Item.DocumentId = documentId;
            ws.Item.TableId = tableId;
            ws.Item.RecordId = recordId;
        }

        public void RemoveLinkWorkspace(int documentId, DramevioTableId tableId, int recordId)
        {
            var ws = GetWorkspaceByValues(documentId, tableId, recordId);
            if (ws == null) return;
            // Drops the pending workspace without committing anything, which undoes a queued
            // insert or delete for that triple.
            WorkSpaces.Remove(ws);
        }

        protected override IBaseDataValidator<IDocumentRecordLink> GetDataValidator()
        {
            return new DocumentRecordLinkValidator(this);
        }

        /// <summary>
        /// Rewrites only workspaces whose DocumentId equals sourceId. For example, with sourceId 5
        /// and targetId 12, a workspace holding DocumentId 5 gets 12 along with the given record
        /// and table ids, while one holding 7 is left as it is.
        /// </summary>
        protected override void AssignRecordId(IWorkspace<IDocumentRecordLink> workspace, int sourceId, int targetId, int recordId, int tableId)
        {
            if (workspace.Item.DocumentId != sourceId) return;

            workspace.Item.DocumentId = targetId;
            workspace.Item.RecordId = recordId;
            workspace.Item.TableId = (DramevioTableId)tableId;
        }

        #region Private Methods

        private IWorkspace<IDocumentRecordLink> GetWorkspaceByValues(int documentId, DramevioTableId tableId, int recordId)
        {
            // An empty workspace list returns null before the search runs.
            if (WorkSpaceCount <= 0) return null;
            return WorkSpaces.FirstOrDefault(ws => ws.Item.DocumentId == documentId && ws.Item.TableId == tableId && ws.Item.RecordId == recordId);
        }

        #endregion
    }
}
