/*
 * Manages language-string records on top of BaseBusinessObjectManager, handing it a
 * LanguageStringDao and a LanguageStringAdaptor. The shorter constructors build the DAO,
 * optionally over a given data proxy, and chain to the four-argument constructor. That constructor
 * passes everything to the base, keeps the typed DAO and sets TableId. Select queries through that
 * DAO and returns ILanguageString objects via the base's RunToListAdaptor. GetDataValidator
 * supplies a LanguageStringValidator tied to this manager.
 */
using System.Collections.Generic;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Language.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Language.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Language.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Language.DataTransferObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Dramevio.Validators;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Common.Interfaces.Adaptors;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// LanguageStringManager
    /// </summary>
    public class LanguageStringManager :BaseBusinessObjectManager<ILanguageString, BusinessObjects.LanguageString, ILanguageStringSelectDto, ILanguageStringDto>, ILanguageStringManager
    {
        /// <summary>
        /// _dao
        /// </summary>
        private readonly ILanguageStringDao _dao;

        /// <summary>
        /// constructor
        /// </summary>
        public LanguageStringManager()
            : this(new LanguageStringDao(), new LanguageStringAdaptor())
        {
            
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="dataProxy"></param>
        /// <param name="managerOptionMode"></param>
        public LanguageStringManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new LanguageStringDao(dataProxy), new LanguageStringAdaptor(), managerOptionMode)
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="userProxy"></param>
        /// <param name="dataProxy"></param>
        /// <param name="managerOptionMode"></param>
        public LanguageStringManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new LanguageStringDao(dataProxy), new LanguageStringAdaptor(), managerOptionMode, userProxy)
        {
        }
        
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="adaptor"></param>
        /// <param name="managerOptionMode"></param>
        /// <param name="userProxy"></param>
        public LanguageStringManager(ILanguageStringDao dao, ICommonWorkspaceAdaptor<ILanguageString, ILanguageStringSelectDto, ILanguageStringDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            // Keeps the ILanguageStringDao-typed reference for Select below; the base received the
            // same object.
            _dao = dao;
            // The other two managers in this module set 222 and 224, so each of the three passes a
            // different value to the base.
            TableId = 223;
        }

        /// <summary>
        /// The nullable languageTranslationId goes to the DAO unchanged, null included; what null
        /// selects is decided there.
        /// </summary>
        public ICollection<ILanguageString> Select(int? languageTranslationId)
        {
            // The query is wrapped in a lambda so RunToListAdaptor in the base runs it and builds
            // the ILanguageString collection; false is passed the same way by each manager's
            // Select here.
            return RunToListAdaptor(() => _dao.Select(languageTranslationId), false);
        }
        
        /// <summary>
        /// GetDataValidator
        /// </summary>
        /// <returns></returns>
        protected override IBaseDataValidator<ILanguageString> GetDataValidator()
        {
            // Each call builds a new validator and passes this manager to it.
            return new LanguageStringValidator(this);
        }
    }
}
