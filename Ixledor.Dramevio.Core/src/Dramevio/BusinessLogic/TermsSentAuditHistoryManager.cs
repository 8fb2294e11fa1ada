/*
 * Manages terms-sent audit history records, wiring a TermsSentAuditHistoryDao and its adaptor into
 * the shared base manager. The parameterless and proxy-taking constructors create the DAO and
 * adaptor themselves and chain to the DAO-taking constructor. That constructor passes them, with
 * the option mode and user proxy, to the base and keeps a typed DAO reference. Reads go to that
 * DAO either by id or by a source table and source record pair, and each result passes through the
 * base adaptor helpers before reaching the caller. Validation comes from a
 * TermsSentAuditHistoryValidator.
 */
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Managers;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using System.Collections;
using System.Collections.Generic;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// TermsSentAuditHistory BLL
    /// </summary>
    public class TermsSentAuditHistoryManager : BaseBusinessObjectManager<ITermsSentAuditHistory, 
            TermsSentAuditHistory,
            ITermsSentAuditHistorySelectDto,
            ITermsSentAuditHistoryDto>, ITermsSentAuditHistoryManager
    {
        /// <summary>
        /// Because it is readonly, it can only be assigned in a constructor. The DAO-taking
        /// constructor is the only one that sets it; the others reach it by chaining.
        /// </summary>
        private readonly ITermsSentAuditHistoryDao _dao;
        #region constructors

        /// <summary>
        /// TermsSentAuditHistoryManager Ctor
        /// </summary>
        public TermsSentAuditHistoryManager() :
            this(new TermsSentAuditHistoryDao(), new TermsSentAuditHistoryAdaptor())
        {
        }
       
        /// <summary>
        /// TermsSentAuditHistoryManager Ctor
        /// </summary>
        /// <param name="dataProxy"></param>
        /// <param name="managerOptionMode"></param>
        public TermsSentAuditHistoryManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : 
            this(new TermsSentAuditHistoryDao(dataProxy), new TermsSentAuditHistoryAdaptor(), managerOptionMode)
        {
        }

        /// <summary>
        /// TermsSentAuditHistoryManager Ctor
        /// </summary>
        /// <param name="userProxy"></param>
        /// <param name="dataProxy"></param>
        /// <param name="managerOptionMode"></param>
        public TermsSentAuditHistoryManager(IUserProxy userProxy = null, IDataProxy dataProxy=null, ManagerOptionMode? managerOptionMode=null) : 
            this(new TermsSentAuditHistoryDao(dataProxy), new TermsSentAuditHistoryAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        /// TermsSentAuditHistoryManager Constructor
        /// </summary>
        /// <param name="dao"></param>
        public TermsSentAuditHistoryManager(ITermsSentAuditHistoryDao dao, 
            ICommonWorkspaceAdaptor<ITermsSentAuditHistory, ITermsSentAuditHistorySelectDto, ITermsSentAuditHistoryDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null,
            IUserProxy userProxy=null) :
            base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // TableId is inherited; this manager fixes it to its own constant.
            TableId = 150;
        }
        #endregion

        #region IDataManager Members

        /// <summary>
        /// Select
        /// </summary>
        /// <returns>TermsSentAuditHistory</returns>
        public ITermsSentAuditHistory SelectFirst(int id)
        {
            // Uses RunToAdaptor rather than RunToListAdaptor because this path yields one
            // ITermsSentAuditHistory rather than a collection. The DAO call stays deferred inside
            // the lambda.
            return RunToAdaptor(()=>_dao.SelectFirst(id));
        }

        /// <summary>
        /// Select
        /// </summary>
        /// <returns>ICollection'ITermsSentAuditHistory</returns>
        public ICollection<ITermsSentAuditHistory> Select(DramevioTableId sourceTableId, int sourceRecordId)
        {
            // The enum is cast to its integer value, so the table id and the record id together
            // form the DAO's filter; the rows come back through RunToListAdaptor as a collection.
            return RunToListAdaptor(()=>_dao.Select((int) sourceTableId, sourceRecordId));
        }


        #endregion

        #region Functional Methods


        /// <summary>
        /// Returns a fresh validator bound to this manager on every call.
        /// </summary>
        protected override IBaseDataValidator<ITermsSentAuditHistory> GetDataValidator()
        {
            return new TermsSentAuditHistoryValidator(this);
        }

        #endregion

    }
}
