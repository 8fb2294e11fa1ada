/*
 * Tracks, per user and table id, when table data was last updated. The records are read through
 * IMetaTableUpdateDao into the base manager's Items. The convenience constructors all chain to the
 * one taking a DAO, which sets the table id. LastUpdatedForTableId and LatestUpdateDateTime answer
 * from Items. LastUpdatedForTableId first triggers an unfiltered Select when nothing is loaded
 * yet, and RunLazyLoading runs the same unfiltered Select.
 */
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System;
using System.Collections.Generic;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class MetaTableUpdateManager : BaseBusinessObjectManager<IMetaTableUpdate, Ixledor.Dramevio.BusinessObjects.MetaTableUpdate, IMetaTableUpdateSelectDto, IMetaTableUpdateDto>, IMetaTableUpdateManager
    {
        #region Filelds
        private IMetaTableUpdateDao _dao;

        #endregion


        #region Constructors
        public MetaTableUpdateManager()
            : this(new MetaTableUpdateDao(), new MetaTableUpdateAdaptor())
        {

        }

        public MetaTableUpdateManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new MetaTableUpdateDao(dataProxy), new MetaTableUpdateAdaptor(), managerOptionMode)
        {

        }

        public MetaTableUpdateManager(
            IUserProxy userProxy = null,
            IDataProxy dataProxy = null,
            ManagerOptionMode? managerOptionMode = null)
            : this(new MetaTableUpdateDao(dataProxy), new MetaTableUpdateAdaptor(), managerOptionMode, userProxy)
        {
            
        }

        public MetaTableUpdateManager(
            IMetaTableUpdateDao dao,
            ICommonWorkspaceAdaptor<IMetaTableUpdate, IMetaTableUpdateSelectDto, IMetaTableUpdateDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null,
            IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            TableId = (int)DramevioTableId.MetaTableUpdate;
        }

        #endregion

        /// <summary>
        /// withMerge selects between the base manager's plain adaptor run and its merging run; both
        /// take the same DAO query.
        /// </summary>
        public ICollection<IMetaTableUpdate> Select(int? userId, DateTime? lastUpdatedDateTime, bool withMerge = false)
        {
            if (!withMerge)
            {
                return RunToListAdaptor(() => _dao.Select(userId, lastUpdatedDateTime));
            }
            return RunToListAdaptorWithMerge(() => _dao.Select(userId, lastUpdatedDateTime));
        }

        public DateTime? LastUpdatedForTableId(DramevioTableId tableId, int? userId)
        {
            // Passing null for both the user and the timestamp is the same unfiltered query that
            // RunLazyLoading uses.
            if (!IsLoaded)
            {
                int? tempUserId = null;
                DateTime? tempLastUpdatedDateTime = null;
                Select(tempUserId, tempLastUpdatedDateTime);
            }

            // A linear scan that returns the first entry matching both user and table. It returns
            // null when none matches.
            foreach (var item in Items)
            {
                if (item.UserId == userId && item.TableId == tableId)
                {
                    return item.LastUpdateDateTime;
                }
            }

            return null;
        }

        /// <summary>
        /// Although the type is nullable, this never returns null: with no items it yields
        /// DateTime.MinValue. Example: for items stamped 10:00 and 12:00 on the same day it returns
        /// the 12:00 value.
        /// </summary>
        public DateTime? LatestUpdateDateTime
        {
            get
            {
                var ret = DateTime.MinValue;

                foreach (var item in Items)
                {
                    if (item.LastUpdateDateTime > ret)
                    {
                        ret = item.LastUpdateDateTime;
                    }
                }

                return ret;
            }
        }

        #region BaseManager
        protected override IBaseDataValidator<IMetaTableUpdate> GetDataValidator()
        {
            return new MetaTableUpdateValidator(this);
        }

        /// <summary>
        /// Loads every entry with no user or timestamp filter.
        /// </summary>
        protected override void RunLazyLoading()
        {
            DateTime? lastUpdatedDateTime = null;
            int? userId = null;

            Select(userId, lastUpdatedDateTime);
        }
        #endregion
    }
}
