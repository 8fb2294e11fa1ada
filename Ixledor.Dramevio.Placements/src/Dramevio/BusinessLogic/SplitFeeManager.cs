/*
 * Manages split fee records. Three convenience constructors build a SplitFeeDao and
 * SplitFeeAdaptor, and every constructor ends in one that hands them to the base manager and sets
 * the table id. Select forwards five optional filters and a packed source list to the dao through
 * the base's RunToListAdaptor. ItemByRecipientAndSource searches only the in-memory Items
 * collection and issues no query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.BusinessObjects.Helpers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Placements;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System.Transactions;
using Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Validators;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Split Fee Manager
    /// </summary>
    public class SplitFeeManager : BaseBusinessObjectManager<ISplitFee, SplitFee, ISplitFeeSelectDto, ISplitFeeDto>, ISplitFeeManager
    {
        /// <summary>
        /// Typed handle on the dao, kept so Select can call the ISplitFeeDao overload. It is not
        /// readonly because the constructor bodies assign it.
        /// </summary>
        private ISplitFeeDao _dao;

        #region public SplitFeeManager - Constructor
        /// <summary>
        /// Uses a default SplitFeeDao and ManagerOptionMode.SelectManager. After the chained
        /// constructor has set _dao, the body sets it again from the base Dao property; the cast
        /// throws InvalidCastException if that property does not hold an ISplitFeeDao.
        /// </summary>
        public SplitFeeManager() : this(new SplitFeeDao(), new SplitFeeAdaptor(), ManagerOptionMode.SelectManager) { _dao = (ISplitFeeDao)this.Dao; }

        public SplitFeeManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new SplitFeeDao(dataProxy), new SplitFeeAdaptor(), managerOptionMode) { _dao = (ISplitFeeDao)this.Dao; }

        public SplitFeeManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new SplitFeeDao(dataProxy), new SplitFeeAdaptor(), managerOptionMode, userProxy) { _dao = (ISplitFeeDao)this.Dao; }

        /// <summary>
        /// Every other constructor chains here, so each instance ends up with TableId 160 whichever
        /// overload was used.
        /// </summary>
        public SplitFeeManager(ISplitFeeDao dao, ICommonWorkspaceAdaptor<ISplitFee, ISplitFeeSelectDto, ISplitFeeDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy)
        {
            // Set the private instance of the dao
            _dao = dao;

            // Set the Table Id for Document historical reasons
            this.TableId = 160;
        }
        #endregion

        #region ISplitFee Members

        #region public ICollection<ISplitFee> Select(sourceTableId, sourceRecordId, recipientTableId, recipientRecordId, currencyId)
        /// <summary>
        /// Select Split Fees
        /// </summary>
        /// <param name="sourceTableId">sourceTableId</param>
        /// <param name="sourceRecordId">sourceRecordId</param>
        /// <param name="recipientTableId">recipientTableId</param>
        /// <param name="recipientRecordId">recipientRecordId</param>
        /// <param name="currencyId">currencyId</param>
        /// <param name="sourceTableIdRecordIdList">A list of source table id + record Id codes to filter by: formatted tableId * 1000000 + recordId</param>
        /// <returns>Collection of split fee business objects</returns>
        public ICollection<ISplitFee> Select(int? sourceTableId, int? sourceRecordId, int? recipientTableId, int? recipientRecordId, int? currencyId, IEnumerable<int> sourceTableIdRecordIdList)
        {
            // The source list is collapsed into a single string by
            // ListHelper.ConvertIntListToCommaString before reaching the dao. Callers pack each
            // entry as tableId * 1000000 + recordId, so table 12 with record 345 becomes 12000345.
            // The packing stays unambiguous only while recordId is below 1000000.
            return this.RunToListAdaptor(() => _dao.Select(sourceTableId, sourceRecordId, recipientTableId, recipientRecordId, currencyId, Ixledor.Common.Lib.Helpers.ListHelper.ConvertIntListToCommaString(sourceTableIdRecordIdList)));
        }
        #endregion

        #region public ISplitFee ItemByRecipientAndSource(sourceTableId, sourceRecordId, recipientTableId, recipientRecordId, valueType)
        public ISplitFee ItemByRecipientAndSource(DramevioTableId sourceTableId, int sourceRecordId, DramevioTableId recipientTableId, int recipientRecordId, DramevioValuePercentageType valueType)
        {
            // Scans Items linearly and returns the first entry that matches on all five keys, so
            // with duplicates the earlier one in enumeration order wins. Records not already
            // loaded into Items are never found.
            foreach (ISplitFee item in this.Items)
            {
                if ((item.SourceTableId == sourceTableId) &&
                    (item.SourceRecordId == sourceRecordId) &&
                    (item.RecipientTableId == recipientTableId) &&
                    (item.RecipientRecordId == recipientRecordId) &&
                    (item.ValueType == valueType))
                {
                    return item;
                }
            }
            // Returned when Items is empty or no entry matches, so callers must check for null.
            return null;
        }
        #endregion

        #endregion

        #region GetDataValidator
        protected override IBaseDataValidator<ISplitFee> GetDataValidator()
        {
            // A fresh validator bound to this manager is built on each call.
            return new SplitFeeValidator(this);
        }
        #endregion
    }
}
