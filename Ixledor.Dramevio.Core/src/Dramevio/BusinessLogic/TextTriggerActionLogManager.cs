/*
 * Manages the log of actions recorded against text triggers, pairing a TextTriggerActionLogDao and
 * adaptor with the shared base manager. Constructors without a DAO create one from the optional
 * data proxy and chain to the DAO-taking constructor, which passes everything to the base and
 * records the typed DAO. Entries can be read singly by id, or as the set tied to a text trigger
 * id, each through the base adaptor helpers. TextTriggerSuperManager creates one of these next to
 * a TextTriggerManager, using the same user proxy, data proxy and option mode.
 */
using System.Collections.Generic;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Managers;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.Validators;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// TextTriggerActionLog manager
    /// </summary>
    public class TextTriggerActionLogManager : BaseBusinessObjectManager<ITextTriggerActionLog, 
            TextTriggerActionLog,
            ITextTriggerActionLogSelectDto,
            ITextTriggerActionLogDto>, ITextTriggerActionLogManager
    {
        /// <summary>
        /// Not readonly, but in this class it is assigned only in the DAO-taking constructor, and
        /// the other constructors reach it by chaining.
        /// </summary>
        private ITextTriggerActionLogDao _dao;

        #region constructors

        /// <summary>
        /// TextTriggerActionLogManager Ctor
        /// </summary>
        public TextTriggerActionLogManager() : 
            this(new TextTriggerActionLogDao(), new TextTriggerActionLogAdaptor())
        {
        }

        /// <summary>
        /// TextTriggerActionLogManager Ctor
        /// </summary>
        /// <param name="dataProxy"></param>
        /// <param name="managerOptionMode"></param>
        public TextTriggerActionLogManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : 
            this(new TextTriggerActionLogDao(dataProxy), new TextTriggerActionLogAdaptor(), managerOptionMode)
        {
        }

        /// <summary>
        /// TextTriggerActionLogManager Ctor
        /// </summary>
        /// <param name="userProxy"></param>
        /// <param name="dataProxy"></param>
        /// <param name="managerOptionMode"></param>
        public TextTriggerActionLogManager(IUserProxy userProxy = null, IDataProxy dataProxy=null, ManagerOptionMode? managerOptionMode=null) : 
            this(new TextTriggerActionLogDao(dataProxy), new TextTriggerActionLogAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        /// TextTriggerActionLogManager Constructor
        /// </summary>
        /// <param name="dao"></param>
        public TextTriggerActionLogManager(ITextTriggerActionLogDao dao, 
            ICommonWorkspaceAdaptor<ITextTriggerActionLog, ITextTriggerActionLogSelectDto, ITextTriggerActionLogDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null,
            IUserProxy userProxy=null) :
            base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // Inherited TableId, set to a constant different from the one TextTriggerManager uses.
            TableId = 241;
        }

        #endregion

        #region IDataManager Members
        /// <summary>
        /// Select first row
        /// </summary>
        /// <returns>ITextTriggerActionLog</returns>
        public ITextTriggerActionLog SelectFirst(int id)
        {
            // Returns one adapted entry for the id through RunToAdaptor; the DAO call stays
            // deferred inside the lambda.
            return RunToAdaptor(()=>_dao.SelectFirst(id));
        }

        /// <summary>
        /// Select
        /// </summary>
        /// <returns>ICollection'ITextTriggerActionLog</returns>
        public ICollection<ITextTriggerActionLog> Select(int textTriggerId)
        {
            // The argument is a text trigger id rather than a log entry id, and it is passed as-is
            // to the DAO; the rows are adapted into a collection.
            return RunToListAdaptor(()=>_dao.Select(textTriggerId));
        }

        #endregion

        #region Functional Methods

        /// <summary>
        /// Builds a new validator per call, constructed with this manager.
        /// </summary>
        protected override IBaseDataValidator<ITextTriggerActionLog> GetDataValidator()
        {
            return new TextTriggerActionLogValidator(this);
        }
        #endregion
    }
}
