/*
 * Stores and maintains a postal address together with the link row that ties it to a record in a
 * given table, using an AddressManager for the address rows and an AddressLinkManager for the
 * links. Every public write runs inside ExecuteIntoTransaction and follows the same order: the
 * address is committed first, then the link, which needs the new address id. A write returns false
 * at the first commit that fails. Blank address text means "no address": nothing is stored when
 * there is no link yet, and both link and address are deleted when a link exists. Both child
 * managers share this super manager's proxies and option mode.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System.Linq;
using System.Transactions;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class AddressSuperManager : BaseSuperManager, IAddressSuperManager
    {
        /// <summary>
        /// Both fields are filled in each constructor; the properties below recreate them only if
        /// they are null.
        /// </summary>
        private IAddressManager _addressManager;
        private IAddressLinkManager _addressLinkManager;

        public AddressSuperManager(IUserProxy userProxy, IDataProxy dataProxy) : base(userProxy, dataProxy)
        {
            _addressManager = new AddressManager(UserProxy, DataProxy, ManagerOptionMode);
            _addressLinkManager = new AddressLinkManager(UserProxy, DataProxy, ManagerOptionMode);
        }

        /// <summary>
        /// The base receives null proxies here, so the child managers get whatever UserProxy and
        /// DataProxy the base exposes after its construction.
        /// </summary>
        public AddressSuperManager(ManagerOptionMode? managerOptionMode = null)
            : base(null, null, managerOptionMode)
        {
            _addressManager = new AddressManager(UserProxy, DataProxy, ManagerOptionMode);
            _addressLinkManager = new AddressLinkManager(UserProxy, DataProxy, ManagerOptionMode);
        }

        public IAddressManager AddressManager
        {
            // Lazy fallback that builds the manager with the same proxies and option mode as the
            // constructors.
            get { return _addressManager ?? (_addressManager = new AddressManager(UserProxy, DataProxy, ManagerOptionMode)); }
        }

        public IAddressLinkManager AddressLinkManager
        {
            get { return _addressLinkManager ?? (_addressLinkManager = new AddressLinkManager(UserProxy, DataProxy, ManagerOptionMode)); }
        }

        /// <summary>
        /// The caller supplies a complete address and link; only the link's AddressId is filled in
        /// here.
        /// </summary>
        public bool InsertNewAddress(IAddress address, IAddressLink addressLink)
        {
            return ExecuteIntoTransaction(() =>
            {
                var addressWorkspace = AddressManager.CreateWorkSpaceForInsert(address);
                if (!addressWorkspace.Commit(true))
                {
                    return false;
                }

                // The link needs the id generated by the address commit, so the address must be
                // committed before the link workspace is created.
                addressLink.AddressId = addressWorkspace.Item.Id;

                var addressLinkWorkspace = AddressLinkManager.CreateWorkSpaceForInsert(addressLink);
                if (!addressLinkWorkspace.Commit(true))
                {
                    return false;
                }

                return true;
            });
        }

        public bool CommitAddress(DramevioTableId tableId, int recordId, AddressType addressType, string address,
            string postCode, bool isInvoicing = false, bool isPrimary = true, string name = null)
        {
            return ExecuteIntoTransaction(() =>
            {
                // Only the first existing link for this table and record is used; any further
                // links are ignored.
                var addressLink = _addressLinkManager.Select(tableId, recordId).FirstOrDefault();

                if (addressLink == null)
                {
                    // No link and no address text means there is nothing to store, which counts as
                    // success.
                    if (string.IsNullOrWhiteSpace(address))
                    {
                        return true;
                    }

                    var addressWorkspace = _addressManager.CreateWorkSpaceForInsert(new Address()
                    {
                        PostalAddress = address,
                        PostCode = postCode,
                        AddressType = addressType,
                        Name = name
                    });

                    if (!addressWorkspace.Commit(true))
                    {
                        return false;
                    }

                    // The new link takes the address manager's LastCommittedId, so it relies on
                    // that value reflecting the address committed just above.
                    var addressLinkWorkspace = _addressLinkManager.CreateWorkSpaceForInsert(new AddressLink()
                    {
                        TableId = tableId,
                        RecordId = recordId,
                        AddressId = _addressManager.LastCommittedId,
                        IsInvoicing = isInvoicing,
                        IsPrimary = isPrimary
                    });

                    if (!addressLinkWorkspace.Commit(true))
                    {
                        return false;
                    }
                }
                else
                {
                    // The existing link path loads the linked address by id so it can be deleted
                    // or updated.
                    var addressItem = _addressManager.SelectFirst(addressLink.AddressId);

                    if (string.IsNullOrWhiteSpace(address))
                    {
                        // The link is deleted first, and because && short-circuits, the address is
                        // deleted only if the link delete succeeded.
                        return _addressLinkManager.CreateWorkSpaceForDelete(addressLink).Commit(true) &&
                            _addressManager.CreateWorkSpaceForDelete(addressItem).Commit(true);
                    }

                    // Only the postal text and postcode change on this path; addressType, name,
                    // isInvoicing and isPrimary are ignored when a link already exists.
                    addressItem.PostalAddress = address;
                    addressItem.PostCode = postCode;

                    var addressWorkspace = _addressManager.CreateWorkSpace(addressItem);
                    if (!addressWorkspace.Commit(true))
                    {
                        return false;
                    }
                }

                return true;
            });
        }

        /// <summary>
        /// Follows the same flow as CommitAddress, but the update also sets AddressType, and
        /// inserts always create a primary link without a name or invoicing flag. The link is still
        /// looked up by table and record rather than by addressId.
        /// </summary>
        public bool CommitSingleAddress(int addressId, DramevioTableId tableId, int recordId, AddressType addressType,
            string address, string postCode)
        {
            return ExecuteIntoTransaction(() =>
            {
                var addressLink = _addressLinkManager.Select(tableId, recordId).FirstOrDefault();

                if (addressLink == null)
                {
                    if (string.IsNullOrWhiteSpace(address))
                    {
                        return true;
                    }

                    var addressWorkspace = _addressManager.CreateWorkSpaceForInsert(new Address()
                    {
                        PostalAddress = address,
                        PostCode = postCode,
                        AddressType = addressType
                    });

                    if (!addressWorkspace.Commit(true))
                    {
                        return false;
                    }

                    // IsPrimary is forced to true and IsInvoicing keeps the AddressLink default.
                    var addressLinkWorkspace = _addressLinkManager.CreateWorkSpaceForInsert(new AddressLink()
                    {
                        TableId = tableId,
                        RecordId = recordId,
                        AddressId = _addressManager.LastCommittedId,                        
                        IsPrimary = true
                    });

                    if (!addressLinkWorkspace.Commit(true))
                    {
                        return false;
                    }
                }
                else
                {
                    var addressItem = _addressManager.SelectFirst(addressLink.AddressId);

                    if (string.IsNullOrWhiteSpace(address))
                    {
                        return _addressLinkManager.CreateWorkSpaceForDelete(addressLink).Commit(true) &&
                            _addressManager.CreateWorkSpaceForDelete(addressItem).Commit(true);
                    }

                    // Unlike CommitAddress, an existing address also has its type rewritten.
                    addressItem.AddressType = addressType;
                    addressItem.PostalAddress = address;
                    addressItem.PostCode = postCode;

                    var addressWorkspace = _addressManager.CreateWorkSpace(addressItem);
                    if (!addressWorkspace.Commit(true))
                    {
                        return false;
                    }
                }

                return true;
            });
        }
    }
}
