/*
 * Loads address records through the address DAO, passing each query through the inherited
 * RunToAdaptor or RunToListAdaptor helpers, and answers questions over the manager's loaded Items:
 * whether a primary address exists, which address sits next to or before a given id, and how
 * likely two addresses are to be duplicates. Every constructor ends in the one taking an
 * IAddressDao, which passes the DAO and adaptor to the base manager and sets TableId. The
 * navigation and primary helpers read only Items, so a load call has to fill Items before they
 * give meaningful answers. Validation goes to an AddressValidator bound to this manager.
 */
using System.Collections.Generic;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class AddressManager : BaseBusinessObjectManager<IAddress, Address, IAddressSelectDto, IAddressDto>, IAddressManager
    {
        /// <summary>
        /// Typed copy of the DAO that is also given to the base manager, so address-specific
        /// queries such as SelectForCompanyBasic and SelectAddressForDuplicateCheck can be called
        /// without casting.
        /// </summary>
        private readonly IAddressDao _dao;

        public AddressManager() : this(new AddressDao(), new AddressAdaptor()) { _dao = (IAddressDao)Dao; }

        /// <summary>
        /// This overload and the next differ only in whether a user proxy is passed on; both build
        /// a fresh AddressDao over the given data proxy.
        /// </summary>
        public AddressManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new AddressDao(dataProxy), new AddressAdaptor(), managerOptionMode)
        {
            _dao = (IAddressDao)Dao;
        }

        public AddressManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new AddressDao(dataProxy), new AddressAdaptor(), managerOptionMode, userProxy)
        {
            _dao = (IAddressDao)Dao;
        }

        public AddressManager(IAddressDao dao, ICommonWorkspaceAdaptor<IAddress,
            IAddressSelectDto, IAddressDto> adaptor = null, ManagerOptionMode? managerOptionMode = null,
            IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // TableId is assigned in the constructor body, so it is set only after the base
            // constructor has already run.
            TableId = 96;
        }

        public IAddress SelectFirst(int id)
        {
            return RunToAdaptor(() => { return _dao.SelectFirst(id); });
        }

        /// <summary>
        /// All three filters are optional and reach the DAO exactly as given, nulls included.
        /// </summary>
        public ICollection<IAddress> Select(string postCode = null, string location = null, int? geoLocationId = null)
        {
            return RunToListAdaptor(() => _dao.Select(postCode, location, geoLocationId));
        }

        public ICollection<IAddress> Select(DramevioTableId tableId, int recordId)
        {
            return RunToListAdaptor(() => _dao.Select((int)tableId, recordId));
        }

        public ICollection<IAddress> SelectForCompanyBasic(int companyId, bool includeGroup)
        {
            // Unlike the other loaders, this one calls DisableUpdates on the manager before it
            // runs the query.
            DisableUpdates();
            return RunToListAdaptor(() => _dao.SelectForCompanyBasic(companyId, includeGroup));
        }

        public ICollection<IAddress> SelectByPostCode(string postCode)
        {
            // Only the postcode is passed to the DAO's Select here.
            return RunToListAdaptor(() => _dao.Select(postCode));
        }


        /// <summary>
        /// Checks if there is a privary address.
        /// </summary>
        /// <returns>If there is a privary address</returns>
        public bool PrimaryAddressExists()
        {
            // Checks only the items already loaded into the manager, not the database; an empty
            // list gives false.
            foreach (var address in Items)
            {
                if (address.IsPrimary)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Gets the nect address from a given id
        /// </summary>
        /// <param name="addressId">The AddressId</param>
        /// <returns>The next address</returns>
        public IAddress GetNextAddressFromThisId(int addressId)
        {
            // Example with loaded ids [5, 8, 12]: 5 gives 8, and 12 gives 12 because the last item
            // has no successor. An id that is not in the list, such as 99, also gives 12, so only
            // an empty list returns null.
            if (Count == 0)
            {
                return null;
            }

            // The scan runs from the front, so if the same id appears twice, its first occurrence
            // decides the neighbour.
            for (int i = 0; i < Count; i++)
            {
                if (Items[i].Id == addressId)
                {
                    if (i < Count - 1)
                    {
                        return Items[i + 1];
                    }
                    
                    return Items[Count - 1];
                }
            }

            return Items[Count - 1];
        }

        /// <summary>
        /// Gets the prior address from a given address id
        /// </summary>
        /// <param name="addressId">The Address id</param>
        /// <returns>The prior address</returns>
        public IAddress GetPriorAddressFromThisId(int addressId)
        {
            // Mirror of GetNextAddressFromThisId with ids [5, 8, 12]: 8 gives 5, 5 gives 5, and a
            // missing id gives 5, the first item.
            if (Count == 0)
            {
                return null;
            }

            // The scan runs from the back, so with duplicate ids the last occurrence decides the
            // neighbour.
            for (int i = (Count - 1); i >= 0; i--)
            {
                if (Items[i].Id == addressId)
                {
                    if (i <= 0)
                    {
                        return Items[0];
                    }
                    
                    return Items[i - 1];
                }
            }

            return Items[0];
        }

        /// <summary>
        /// Gets the primary address
        /// </summary>
        /// <returns>The first found primary address</returns>
        public IAddress GetPrimaryAddress()
        {
            // Returns the first primary address in Items order, so when several items are flagged
            // primary the later ones are never returned; null when no item is flagged.
            foreach (var address in Items)
            {
                if (address.IsPrimary)
                {
                    return address;
                }
            }

            return null;
        }

        /// <summary>
        /// Selects all the addresses for a given record id for duplicate checks
        /// </summary>
        /// <param name="recordId">The record id</param>
        /// <param name="tableId">The tableId</param>
        /// <returns>The selected address collection</returns>
        public ICollection<IAddress> SelectAddressForDuplicateCheck(int recordId, DramevioTableId tableId)
        {
            return RunToListAdaptor(() => _dao.SelectAddressForDuplicateCheck(recordId, (int)tableId));
        }

        /// <summary>
        /// Checks if a given address is probably a duplicat with another giben address
        /// </summary>
        /// <param name="address">The main address</param>
        /// <param name="compareAddress">the address to compare with</param>
        /// <returns>The percentage to how likely it is to be a duplicate</returns>
        public int IsProbablyDuplicate(IAddress address, IAddress compareAddress)
        {
            // The score is only ever 0, 50 or 100. A postal-address match overwrites the postcode
            // score, so matching postal addresses give 100 even when the postcodes differ.
            int uiRetval = 0;

            // Null fields become empty strings, so two addresses that both lack a postal address
            // compare equal and score 100. A null address or compareAddress argument itself throws
            // here.
            string postCodeOld = (address.PostCode ?? "");
            string postalAddressOld = (address.PostalAddress ?? "");
            string postcodeNew = (compareAddress.PostCode ?? "");
            string postalAddressNew = (compareAddress.PostalAddress ?? "");

            // Whitespace is stripped and case lowered, so "AB1 2CD" and "ab12cd" count as the same
            // postcode; with different postal addresses that pair scores 50.
            postCodeOld = StringHelper.RemoveAllWhiteSpaces(postCodeOld).ToLower();
            postalAddressOld = StringHelper.RemoveAllWhiteSpaces(postalAddressOld).ToLower();
            postcodeNew = StringHelper.RemoveAllWhiteSpaces(postcodeNew).ToLower();
            postalAddressNew = StringHelper.RemoveAllWhiteSpaces(postalAddressNew).ToLower();

            if (postCodeOld == postcodeNew)
            {
                uiRetval = 50;
            }

            if (postalAddressOld == postalAddressNew)
            {
                uiRetval = 100;
            }

            return uiRetval;
        }

        protected override IBaseDataValidator<IAddress> GetDataValidator()
        {
            // A new validator is built on each call and bound to this manager instance.
            return new AddressValidator(this);
        }
    }
}
