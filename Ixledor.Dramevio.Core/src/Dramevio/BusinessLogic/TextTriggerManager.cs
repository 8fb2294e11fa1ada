/*
 * Manages text triggers, the rules tested against entered text, on top of the shared base manager
 * with a TextTriggerDao and adaptor. Constructors without a DAO build one and chain to the
 * DAO-taking constructor, which hands it to the base and stores the typed reference. Loading is
 * lazy: the RunLazyLoading override calls Select. ParseText walks the base Items collection,
 * keeping each trigger whose IsTextMatch accepts the text. TextTriggerSuperManager calls ParseText
 * and keeps its result for later checks.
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
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Lib.Enums;
using System.Collections.ObjectModel;
using Ixledor.Common.Lib.Extensions;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// TextTrigger manager
    /// </summary>
    public class TextTriggerManager : BaseBusinessObjectManager<ITextTrigger, 
            TextTrigger,
            ITextTriggerSelectDto,
            ITextTriggerDto>, ITextTriggerManager
    {
        private ITextTriggerDao _dao;

        public ICollection<ITextTrigger> MatchingTriggers { get; private set; }

        #region constructors

        /// <summary>
        /// TextTriggerManager Ctor
        /// </summary>
        public TextTriggerManager() : 
            this(new TextTriggerDao(), new TextTriggerAdaptor())
        {
        }

        /// <summary>
        /// TextTriggerManager Ctor
        /// </summary>
        /// <param name="dataProxy"></param>
        /// <param name="managerOptionMode"></param>
        public TextTriggerManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : 
            this(new TextTriggerDao(dataProxy), new TextTriggerAdaptor(), managerOptionMode)
        {
        }

        /// <summary>
        /// TextTriggerManager Ctor
        /// </summary>
        /// <param name="userProxy"></param>
        /// <param name="dataProxy"></param>
        /// <param name="managerOptionMode"></param>
        public TextTriggerManager(IUserProxy userProxy = null, IDataProxy dataProxy=null, ManagerOptionMode? managerOptionMode=null) : 
            this(new TextTriggerDao(dataProxy), new TextTriggerAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        /// TextTriggerManager Constructor
        /// </summary>
        /// <param name="dao"></param>
        public TextTriggerManager(ITextTriggerDao dao, 
            ICommonWorkspaceAdaptor<ITextTrigger, ITextTriggerSelectDto, ITextTriggerDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null,
            IUserProxy userProxy=null) :
            base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // Sets the inherited TableId for text triggers.
            TableId = 240;
        }

        #endregion

        #region IDataManager Members
        /// <summary>
        /// Select first row
        /// </summary>
        /// <returns>ITextTrigger</returns>
        public ITextTrigger SelectFirst(int id)
        {
            // Returns one trigger for the id, adapted through RunToAdaptor.
            return RunToAdaptor(()=>_dao.SelectFirst(id));
        }

        /// <summary>
        /// Select
        /// </summary>
        /// <returns>ICollection'ITextTrigger</returns>
        public ICollection<ITextTrigger> Select()
        {
            // Calls the DAO's parameterless Select; RunLazyLoading invokes this method and
            // discards the returned collection.
            return RunToListAdaptor(()=>_dao.Select());
        }

        /// <summary>
        /// Builds a new collection on each call and never returns null, so callers can read Count
        /// directly; an empty result means no trigger matched.
        /// </summary>
        public ICollection<ITextTrigger> ParseText(string text)
        {
            Collection<ITextTrigger> matches = new Collection<ITextTrigger>();
            // Items comes from the base class, and matches keep its order. For triggers A, B and C
            // where only A and C accept the text, the result is A then C.
            foreach (var t in Items)
            {
                // Every trigger is tested, and a match does not stop the loop, so several triggers
                // can come back for one text.
                if (t.IsTextMatch(text))
                {
                    matches.Add(t);
                }
            }
            return matches;
        }

        #endregion

        #region Functional Methods

        protected override IBaseDataValidator<ITextTrigger> GetDataValidator()
        {
            return new TextTriggerValidator(this);
        }

        /// <summary>
        /// Lazy loading for this manager runs the parameterless Select.
        /// </summary>
        protected override void RunLazyLoading()
        {
            Select();
        }
        #endregion
    }
}
