/*
 * Manages geolocation records through typed DAO queries. It can also reorder the loaded items in
 * memory by how well their location names match an address string. SortByBestMatching makes four
 * passes, one per name level (country, place, county, community). In each pass, at most one item
 * is taken from a working copy, ranked and moved to the front. Unmatched items follow in their
 * original order.
 */
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.GeoLocations.BusinessLogic;
using Ixledor.Dramevio.Interfaces.GeoLocations.BusinessObjects;
using Ixledor.Dramevio.Interfaces.GeoLocations.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.GeoLocations.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class GeoLocationManager : BaseBusinessObjectManager<IGeoLocation, GeoLocation, IGeoLocationSelectDto, IGeoLocationDto>, IGeoLocationManager
    {
        #region Private Fields
        #region "Data Access Object"
        private readonly IGeoLocationDao _dao;
        #endregion
        #endregion

        #region Constructors
        public GeoLocationManager()
            : this(new GeoLocationDao(null), new GeoLocationAdaptor())
        {
        }

        public GeoLocationManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new GeoLocationDao(dataProxy), new GeoLocationAdaptor(), managerOptionMode)
        {
        }

        public GeoLocationManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new GeoLocationDao(dataProxy), new GeoLocationAdaptor(), managerOptionMode, userProxy)
        {
        }

        public GeoLocationManager(IGeoLocationDao dao, ICommonWorkspaceAdaptor<IGeoLocation, IGeoLocationSelectDto, IGeoLocationDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // Sets the table id for this manager to the GeoLocation value.
            TableId = (int)DramevioTableId.GeoLocation;
        }
        #endregion

        #region Public Methods

        public ICollection<IGeoLocation> Select(int? id, int? addressId, string postcode, string name)
        {
            // Any filter may be null, and every value is passed to the DAO unchanged.
            return RunToListAdaptor(() => _dao.Select(id, addressId, postcode, name));
        }

        public IGeoLocation SelectFirst(int geoLocationId)
        {
            return RunToAdaptor(() => _dao.SelectFirst(geoLocationId));
        }

        public void SortByBestMatching(string address)
        {
            // Null Items, fewer than two items or an empty address leave the order untouched.
            if (Items == null || Count <= 1 || string.IsNullOrEmpty(address))
                return;

            // Scanning works on a copy, so removals never touch Items until the rebuild.
            var newList = new List<IGeoLocation>(Items);
            var reorderItems = new List<IGeoLocation>();

            // Pass 1 checks CountryName, 2 PlaceName, 3 CountyName and 4 CommunityName.
            for (var index = 1; index <= 4; index++)
            {
                // Iterating backwards makes Remove followed by break safe. When several items
                // match in a pass, the one nearest the end is taken.
                for (var i = newList.Count - 1; i >= 0; i--)
                {
                    var item = newList[i];
                    var name = "";

                    switch (index)
                    {
                        case 1:
                            name = item.CountryName;
                            break;
                        case 2:
                            name = item.PlaceName;
                            break;
                        case 3:
                            name = item.CountyName;
                            break;
                        case 4:
                            name = item.CommunityName;
                            break;
                    }

                    // The match is a case-insensitive substring search, so an empty name is
                    // skipped.
                    if (string.IsNullOrEmpty(name) || address.IndexOf(name, 0, StringComparison.CurrentCultureIgnoreCase) < 0)
                        continue;

                    // Rank is set only on items that move. The others keep whatever Rank they
                    // already had.
                    item.Rank = index;
                    // Inserting at index 0 puts later passes in front. For example, if A matches
                    // on country and B on place, A is taken in pass 1 and B in pass 2, so the
                    // result is [B, A].
                    reorderItems.Insert(0, item);
                    newList.Remove(item);
                    break;
                }
            }

            // Items is cleared and refilled in place, so the same collection instance holds the
            // new order.
            Items.Clear();
            foreach (var item in reorderItems)
                Items.Add(item);

            if (newList.Count > 0)
            {
                foreach (var item in newList)
                    Items.Add(item);
            }
        }
        #endregion

        #region Protected Methods
        protected override IBaseDataValidator<IGeoLocation> GetDataValidator()
        {
            return new GeoLocationValidator(this);
        }

        #endregion
    }
}
