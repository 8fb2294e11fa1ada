/*
 * Manages links between communication entries and the records of a table, on top of a
 * link-specific data-access object whose results the adaptor turns into business objects through
 * RunToListAdaptor and RunToAdaptor. Queries go straight to the DAO, while insert, update and
 * delete go through workspaces from the base manager and take effect on Commit. AddRecordLink
 * depends on the manager's loaded Items, reloading them for the new link's table and record before
 * it checks for duplicates. MoveToRecord and SetAsDefault skip workspaces and call the DAO
 * directly.
 */
#region Namespaces

using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Communications;
using Ixledor.Dramevio.Validators;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace Ixledor.Dramevio.BusinessLogic
{
    public class CommunicationLinkManager : BaseBusinessObjectManager<ICommunicationLink, CommunicationLink, ICommunicationLinkSelectDto, ICommunicationLinkDto>, ICommunicationLinkManager
    {
        #region Private Fields

        /// <summary>
        /// Kept alongside the base manager's DAO so the link-specific queries and bulk operations
        /// can be called with their own signatures.
        /// </summary>
        private readonly ICommunicationLinkDao _dao;
        #endregion


        #region Constructors

        /// <summary>
        /// Builds the DAO with a null data proxy and no option mode or user proxy.
        /// </summary>
        public CommunicationLinkManager() : this(new CommunicationLinkDao(null), new Ixledor.Dramevio.Adaptors.CommunicationLinkAdaptor())
        {
        }
        public CommunicationLinkManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)

            : this(new CommunicationLinkDao(dataProxy), new Ixledor.Dramevio.Adaptors.CommunicationLinkAdaptor(), managerOptionMode)
        {
        }
        public CommunicationLinkManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new CommunicationLinkDao(dataProxy), new Ixledor.Dramevio.Adaptors.CommunicationLinkAdaptor(), managerOptionMode, userProxy)
        {
        }
        public CommunicationLinkManager(ICommunicationLinkDao dao, Ixledor.Common.Interfaces.Adaptors.ICommonWorkspaceAdaptor<ICommunicationLink, ICommunicationLinkSelectDto, ICommunicationLinkDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            TableId = 68;
        }
        #endregion

        #region ICommunicationLinkManager Functions

        public ICollection<ICommunicationLink> Select(int? id, int? communicationId, DramevioTableId? tableId, int? recordId)
        {
            // The enum is cast to a nullable int only when present, so a null tableId reaches the
            // DAO as null rather than failing the cast.
            return RunToListAdaptor(() => _dao.Select(id, communicationId, tableId != null ? (int?)tableId : default(int?), recordId));
        }

        public ICollection<ICommunicationLink> SelectByContent(CommunicationMethodRecordType communicationRecordType, bool canReceiveSms, IEnumerable<string> contentItemList, IEnumerable<DramevioTableId> tableIdList = null, IEnumerable<int> excludedCommunicationIdList = null)
        {
            // Updates are disabled on this manager before the search, and each list is flattened
            // into one comma-separated string, since the DAO takes strings rather than
            // collections.
            DisableUpdates();
            return RunToListAdaptor(() => _dao.SelectByContent((int)communicationRecordType, canReceiveSms,
                                                              ListHelper.ConvertStringListToCommaString(contentItemList),
                                                              ListHelper.ConvertEnumListToIntCommaString(tableIdList),
                                                              ListHelper.ConvertIntListToCommaString(excludedCommunicationIdList)));
        }

        public bool AddRecordLink(ICommunicationLink link)
        {
            // The workspace is created before Items may be replaced by the reload below.
            var communicationLinkWorkspace = CreateWorkSpaceForInsert(link);
            if (!IsLoaded || Items.Any(l => l.TableId != link.TableId || l.RecordId != link.RecordId))
            {
                // Items are loaded for the new link's table and record when nothing is loaded
                // yet, or when Items hold another record's links.
                Select(null, null, link.TableId, link.RecordId);
            }
            // Duplicates are judged by CommunicationId among the links of the same table and
            // record, so the same contact method cannot be linked twice to that record.
            if (Items.Any(l => l.TableId == link.TableId && l.RecordId == link.RecordId && l.CommunicationId == link.CommunicationId))
            {
                // Nothing is committed here, so the duplicate is rejected without touching the
                // store.
                return false;
            }

            return communicationLinkWorkspace.Commit();
        }

        public bool UpdateLinkData(int communicationLinkId, bool isDefault, string extension, bool isDefaultSms)
        {
            // The in-memory item is preferred, and the DAO is read only when it is not loaded; a
            // link found in neither gives null.
            var link = ItemById(communicationLinkId) ?? RunToAdaptor(() => _dao.SelectFirst(communicationLinkId));
            if (link == null)
            {
                return false;
            }

            var linkWorkSpace = CreateWorkSpaceForModification(link);

            linkWorkSpace.Item.IsDefaultBaseType = isDefault;
            linkWorkSpace.Item.Extension = extension;
            linkWorkSpace.Item.IsDefaultSms = isDefaultSms;
            // The commit result is kept but not checked before synchronising, so the sync runs
            // even when the commit failed.
            bool success = linkWorkSpace.Commit();

            // SychroniseDefaultSms returns true for every link, so the returned value is the
            // commit outcome.
            if (!SychroniseDefaultSms(linkWorkSpace.Item))
            {
                return false;
            }
            return success;
        }
        /// <summary>
        /// Returns true for any input, null included, without reading the link.
        /// </summary>
        public bool SychroniseDefaultSms(ICommunicationLink link)
        {
            return true;
        }
        public bool DeleteLink(int communicationLinkId)
        {
            // Same lookup as UpdateLinkData: loaded item first, then a single DAO read.
            var link = ItemById(communicationLinkId) ?? RunToAdaptor(() => _dao.SelectFirst(communicationLinkId));
            if (link == null)
            {
                return false;
            }
            var communicationLinkWorkspace = CreateWorkSpaceForDelete(link);
            return communicationLinkWorkspace.Commit();
        }
        public bool MoveToRecord(DramevioTableId tableId, int fromRecordId, int toRecordId, int userId)
        {
            // Works at the DAO level only, so links already in Items keep their old record id
            // until they are selected again.
            return _dao.MoveToRecord((int)tableId, fromRecordId, toRecordId, userId);
        }

        public bool SetAsDefault(ICommunication communication)
        {
            // Only the communication's CommunicationLinkId is used, so the communication must
            // already carry its link id; a null communication throws.
            return _dao.SetAsDefault(communication.CommunicationLinkId);
        }

        public ICollection<ICommunicationLink> SelectCommunicationLinkForCompanyContactEmailAddress(int companyId, int? maxRows = null)
        {
            return RunToListAdaptor(() => _dao.SelectCommunicationLinkForCompanyContactEmailAddress(companyId, maxRows));
        }
        #endregion

        #region Abstract Functions Implantation 

        protected override IBaseDataValidator<ICommunicationLink> GetDataValidator()
        {
            // The validator is given this manager instance.
            return new CommunicationLinkValidator(this);
        }

        /// <summary>
        /// Matches on CommunicationId, not record id. With sourceId 5 and targetId 9, a workspace
        /// whose item has CommunicationId 5 gets CommunicationId 9 plus the given record and table;
        /// any other workspace is left as it was.
        /// </summary>
        protected override void AssignRecordId(IWorkspace<ICommunicationLink> workspace, int sourceId, int targetId, int recordId, int tableId)
        {
            if (workspace.Item.CommunicationId == sourceId)
            {
                workspace.Item.CommunicationId = targetId;
                workspace.Item.RecordId = recordId;
                workspace.Item.TableId = (DramevioTableId)tableId;
            }
        }
        #endregion
    }
}
