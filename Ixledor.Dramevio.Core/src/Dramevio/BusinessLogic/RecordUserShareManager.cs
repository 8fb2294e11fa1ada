using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// The record user share manager class.
    /// </summary>
    public class RecordUserShareManager : BaseBusinessObjectManager<IRecordUserShare, RecordUserShare, IRecordUserShareSelectDto, IRecordUserShareDto>, IRecordUserShareManager
    {
        #region Dependencies or Properties

        /// <summary>
        /// Holds the typed DAO for the share-specific SelectFirst and filtered Select queries.
        /// </summary>
        private readonly IRecordUserShareDao _dao;

        #endregion

        #region Constructors / Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordUserShareManager" /> class.
        /// </summary>
        /// <date created>2023-08-22</date>
        public RecordUserShareManager()
            : this(new RecordUserShareDao(), new RecordUserShareAdaptor())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordUserShareManager" /> class.
        /// </summary>
        /// <param name="dataProxy">The data proxy.</param>
        /// <param name="managerOptionMode">The manager option mode.</param>
        /// <date created>2023-08-22</date>
        public RecordUserShareManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new RecordUserShareDao(dataProxy), new RecordUserShareAdaptor(), managerOptionMode)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordUserShareManager" /> class.
        /// </summary>
        /// <param name="userProxy">User proxy.</param>
        /// <param name="dataProxy">The data proxy.</param>
        /// <param name="managerOptionMode">The manager option mode.</param>
        /// <date created>2023-08-22</date>
        public RecordUserShareManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new RecordUserShareDao(dataProxy), new RecordUserShareAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordUserShareManager" /> class.
        /// </summary>
        /// <param name="dao">The data access object to run the queries.</param>
        /// <param name="adaptor">The actual adaptor only required when the manager is constructed with a Select only mode.</param>
        /// <param name="managerOptionMode">The options mode.</param>
        /// <param name="userProxy">The user proxy containing users associated with CRUD opertions.</param>
        /// <date created>2023-08-22</date>
        public RecordUserShareManager(IRecordUserShareDao dao, ICommonWorkspaceAdaptor<IRecordUserShare, IRecordUserShareSelectDto, IRecordUserShareDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // Ties this manager to the RecordUserShare table id, which the base manager uses. Only
            // the DAO-based constructor sets it, and every other constructor chains into that one.
            TableId = (int)DramevioTableId.RecordUserShare;
        }

        #endregion

        /// <summary>
        /// Select first record
        /// </summary>
        /// <param name="id">id</param>
        /// <date created>2023-08-22</date>
        public IRecordUserShare SelectFirst(int id)
        {
            // Returns a single share mapped through the adaptor. What comes back when the id has
            // no row depends on RunToAdaptor.
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        /// <summary>
        /// Select dao
        /// </summary>
        /// <param name="tableId">table id</param>
        /// <param name="recordId">record id</param>
        /// <param name="userId">user id</param>
        /// <date created>2023-08-22</date>
        public ICollection<IRecordUserShare> Select(DramevioTableId tableId, int recordId, int? userId)
        {
            // A null userId is passed through to the DAO as is. Whether null means "any user" is
            // decided by the DAO query. The result is not merged into the items already held.
            return RunToListAdaptor(() => _dao.Select((int)tableId, recordId, userId), false);
        }

        /// <summary>
        /// Gets the relevant data validator for this business object manager instance.
        /// </summary>
        /// <date created>2023-08-22</date>
        protected override IBaseDataValidator<IRecordUserShare> GetDataValidator()
        {
            // The validator is given this manager, so validation can look at the manager's own
            // items and state.
            return new RecordUserShareValidator(this);
        }

    }
}
