/*
 * Keeps the address links that tie an address to a record in another table, identified by a table
 * id and a record id, on top of the generic business-object manager. Reads go through the DAO and
 * the base adaptor helpers. Writes build a workspace over a link, set its fields and commit it.
 * Several methods work only on the locally held Items list, such as finding a link, stepping to
 * the next or prior link, and clearing the primary or invoicing flag, so their results depend on
 * what has already been loaded. Checks that span every record sharing an address load a fresh
 * manager from the database instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class AddressLinkManager :
        BaseBusinessObjectManager<IAddressLink, BusinessObjects.AddressLink,
            IAddressLinkSelectDto, IAddressLinkDto>, IAddressLinkManager,
        IBaseBusinessObjectManager<IAddressLink>, IBaseBusinessObjectManager
    {
        /// <summary>
        /// This is the same DAO given to the base, kept here for the link-specific queries and for
        /// MoveToRecord.
        /// </summary>
        private readonly IAddressLinkDao _dao;

        public AddressLinkManager()
            : this(new AddressLinkDao(), new AddressLinkAdaptor())
        {}

        public AddressLinkManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new AddressLinkDao(dataProxy), new AddressLinkAdaptor(), managerOptionMode)
        {}

        public AddressLinkManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new AddressLinkDao(dataProxy), new AddressLinkAdaptor(), managerOptionMode, userProxy)
        {}

        public AddressLinkManager(IAddressLinkDao dao, 
            ICommonWorkspaceAdaptor<IAddressLink, IAddressLinkSelectDto, IAddressLinkDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            TableId = (int)DramevioTableId.AddressLink;
        }

        public ICollection<IAddressLink> Select(DramevioTableId? tableId = null, int? recordId = null)
        {
            // The nullable enum is cast to int?, so a null table id reaches the DAO as null.
            return RunToListAdaptor(() => _dao.Select((int?)tableId, recordId), DontRefreshIfNotEmpty);
        }

        public ICollection<IAddressLink> SelectByAddressId(int addressId)
        {
            return RunToListAdaptor(() => _dao.SelectByAddressId(addressId), DontRefreshIfNotEmpty);
        }

        public bool InsertOrUpdateLink(int addressId, DramevioTableId tableId, int recordId, DateTime? startDate,
            DateTime? endDate, AddressType addressType, bool isPrimary, bool isInvoice, string description)
        {
            // A link already in Items, or one loaded from the database for this table, record and
            // address, is reused so that an existing link is updated in place; when neither
            // exists, null is passed to CreateWorkSpace.
            var link = GetLocalOrDatabaseLink(tableId, recordId, addressId);
            var workspace = CreateWorkSpace(link);

            workspace.Item.AddressId = addressId;
            workspace.Item.TableId = tableId;
            workspace.Item.RecordId = recordId;
            workspace.Item.StartDate = startDate;
            workspace.Item.EndDate = endDate;
            workspace.Item.IsPrimary = isPrimary;
            workspace.Item.IsInvoicing = isInvoice;
            // The commit's bool result is returned to the caller.
            return workspace.Commit(true);
        }

        public IAddressLink GetLinkByDetails(DramevioTableId tableId, int recordId, int addressId)
        {
            // This looks only in the locally loaded Items and returns the first match on all three
            // keys, or null.
            return Items.FirstOrDefault(link => link.TableId == tableId && link.RecordId == recordId &&  link.AddressId == addressId);
        }

        public bool PrimaryAddressExists()
        {
            foreach (var item in Items)
            {
                if (item.IsPrimary)
                {
                    return true;
                }
            }
            return false;
        }

        public void SetPrimary(IAddressLink addressLink)
        {
            //Set existing Primary to False if exists
            var existingPrimary = Items.FirstOrDefault(x => x.IsPrimary);
            // Only the first primary found is cleared. If addressLink is itself that primary, it
            // is committed as false here and then set back to true and committed again below.
            if (existingPrimary != null)
            {
                existingPrimary.IsPrimary = false;
                CreateWorkSpaceForModification(existingPrimary).Commit(true);
            }
            
            //Set Primary flag for Primary Entity (we check if it is already assigned so that we don't have
            //to "modify" the record if its not really changing. This would show up in the db record as modified
            //when the Primary flag is the same as it was before if we did not
            if (!addressLink.IsPrimary)
            {
                addressLink.IsPrimary = true;
                CreateWorkSpaceForModification(addressLink).Commit(true);
            }
            
        }
       
        public void ClearPrimary()
        {
            // Only the first primary link in Items is cleared and committed; any other link with
            // the flag keeps it.
            var existingPrimary = Items.FirstOrDefault(x => x.IsPrimary);
            if (existingPrimary != null)
            {
                existingPrimary.IsPrimary = false;
                CreateWorkSpaceForModification(existingPrimary).Commit(true);
            }
        }

        public void ClearInvoicing()
        {
            // Only the first invoicing link in Items is cleared and committed; any other link with
            // the flag keeps it.
            var existingInvoicing = Items.FirstOrDefault(x => x.IsInvoicing);
            if (existingInvoicing != null)
            {
                existingInvoicing.IsInvoicing = false;
                CreateWorkSpaceForModification(existingInvoicing).Commit(true);
            }
        }

        public bool IsAddressLinkedAsDefault(IAddressLink addressLink)
        {
            // A new manager built with the parameterless constructor is used, so the check reads
            // every link for this address from the database rather than from this manager's Items.
            var manager = new AddressLinkManager();
            foreach (var link in manager.SelectByAddressId(addressLink.AddressId))
            {
                // Because && binds tighter than ||, any Agent or Client link returns true whatever
                // its primary flag, while an Applicant link counts only when it is primary.
                if (link.TableId == DramevioTableId.Agent ||
                    link.TableId == DramevioTableId.Client ||
                    link.TableId == DramevioTableId.Applicant && link.IsPrimary)
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsAddressLinked(IAddressLink addressLink)
        {
            var manager = new AddressLinkManager();
            var links = manager.SelectByAddressId(addressLink.AddressId);
            // The result is true when more than one stored link shares the address; for example,
            // an address linked to both a client and an agent gives a count of 2.
            return links.Count > 1;
        }

        public IAddressLink GetNextAddressFromThisId(int addressId)
        {
            if (Count == 0)
            {
                return null;
            }

            // The walk goes through Items by position, matching each link's Id against addressId.
            // With three items, a match at index 0 returns index 1, a match at the last index
            // returns that same last item, and no match also returns the last item.
            for (var i = 0; i < Count; i++)
            {
                if (Items[i].Id == addressId)
                {
                    if (i < Count - 1)
                    {
                        return Items[i+1];
                    }
                    return Items[Count-1]; //last item
                }
            }
            return Items[Count - 1];
        }

        public IAddressLink GetPriorAddressFromThisId(int addressId)
        {
            if (Count == 0)
            {
                return null;
            }

            // This walks Items from the end with the same Id match. With three items, a match at
            // index 2 returns index 1, a match at index 0 returns index 0 itself, and no match
            // returns the first item.
            for (var i = Count-1; i >= 0; i--)
            {
                if (Items[i].Id == addressId)
                {
                    if (i > 0)
                    {
                        return Items[i - 1];
                    }
                    return Items[0]; //first item
                }
            }
            return Items[0];
        }

        public IAddressLink ItemByAddressId(int addressId)
        {
            // The first link in Items for this address is returned, or null when none has been
            // loaded.
            foreach (var item in Items)
            {
                if (item.AddressId == addressId)
                {
                    return item;
                }
            }
            return null;
        }

        public bool MoveToRecord(DramevioTableId tableId, int fromRecordId, int toRecordId, int userId)
        {
            // The DAO does all the work, with the table id cast to int, and Items is not changed
            // here.
            return _dao.MoveToRecord((int)tableId, fromRecordId, toRecordId, userId);
        }

        public bool AddNewLink(DramevioTableId tableId, int recordId, int addressId, bool isPrimary = true,
            bool isInvoicing = false, DateTime? startDate = null, DateTime? endDate = null)
        {
            // A new link is always inserted without checking Items or the database for an existing
            // one. isPrimary defaults to true, and no existing primary link is cleared first.
            var workspace = CreateWorkSpaceForInsert();
            workspace.Item.TableId = tableId;
            workspace.Item.RecordId = recordId;
            workspace.Item.AddressId = addressId;
            workspace.Item.IsPrimary = isPrimary;
            workspace.Item.IsInvoicing = isInvoicing;
            workspace.Item.StartDate = startDate;
            workspace.Item.EndDate = endDate;
            return workspace.Commit(true);
        }

        public IAddressLink SelectAddressLinkExistingData(DramevioTableId tableId, int recordId, int addressId)
        {
            // The DAO result for these three keys passes through the base adaptor helper and is
            // returned as a single link.
            return RunToAdaptor(() => _dao.SelectAddressLinkExistingData((int) tableId, recordId, addressId));
        }

        #region Overrides

        protected override IBaseDataValidator<IAddressLink> GetDataValidator()
        {
            return new AddressLinkValidator(this);
        }

        protected override void AssignRecordId(IWorkspace<IAddressLink> workspace, int sourceId,
            int targetId, int recordId, int tableId)
        {
            // Only a workspace whose AddressId equals sourceId is changed. It is repointed to
            // targetId and moved to the given record and table, and every other workspace is left
            // as it was.
            if (workspace.Item.AddressId != sourceId)
            {
                return;
            }

            workspace.Item.AddressId = targetId;
            workspace.Item.RecordId = recordId;
            workspace.Item.TableId = (DramevioTableId)tableId;
        }

        #endregion

        /// <summary>
        /// The result is null only when neither Items nor the database holds a link with these
        /// three keys. A database hit joins Items, so a later GetLinkByDetails call finds it
        /// locally.
        /// </summary>
        private IAddressLink GetLocalOrDatabaseLink(DramevioTableId tableId, int recordId, int addressId)
        {
            //if the link is contained locally, use that
            var result = GetLinkByDetails(tableId, recordId, addressId);

            //if it's not, try to get it from the database
            if (result == null)
            {
                result = RunToAdaptor(() => _dao.SelectFirstByLinkDetails((int) tableId, recordId, addressId));

                //If it was returned from the database, add it to local collection
                if (result != null)
                {
                    AddItem(result);
                }
            }
            return result;
        }
    }
}
