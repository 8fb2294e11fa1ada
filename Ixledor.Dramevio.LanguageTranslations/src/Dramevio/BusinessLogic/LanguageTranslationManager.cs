/*
 * Manages language translation records on top of BaseBusinessObjectManager, using a
 * LanguageTranslationDao and a LanguageTranslationAdaptor. Through that adaptor each record
 * carries only Name and LocalTag. The constructors chain the same way as in the other language
 * managers: the four-argument one hands everything to the base, stores the DAO and sets TableId.
 * The shorter ones then read the DAO back from the base. Select lists translations with no filter.
 * The RunLazyLoading override runs that same Select and drops its result.
 */
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Language.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Language.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Language.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Language.DataTransferObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Dramevio.Validators;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.Adaptors;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// LanguageTranslationManager
    /// </summary>
    public class LanguageTranslationManager : BaseBusinessObjectManager<ILanguageTranslation, BusinessObjects.LanguageTranslation, ILanguageTranslationSelectDto, ILanguageTranslationDto>, ILanguageTranslationManager
    {
        #region Variables

        /// <summary>
        /// _dao
        /// </summary>
        private ILanguageTranslationDao _dao;

        #endregion

        #region Constructor

        /// <summary>
        /// constructor
        /// </summary>
        public LanguageTranslationManager()
            : this(new LanguageTranslationDao(), new LanguageTranslationAdaptor())
        {
            // Reads the DAO back from the base's Dao property after the chained constructor has
            // stored it. The cast throws InvalidCastException if the base holds anything other
            // than an ILanguageTranslationDao. The next two constructors repeat this.
            this._dao = (ILanguageTranslationDao)Dao;
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="dataProxy"></param>
        /// <param name="managerOptionMode"></param>
        public LanguageTranslationManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new LanguageTranslationDao(dataProxy), new LanguageTranslationAdaptor(), managerOptionMode)
        {
            this._dao = (ILanguageTranslationDao)Dao;
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="userProxy"></param>
        /// <param name="dataProxy"></param>
        /// <param name="managerOptionMode"></param>
        public LanguageTranslationManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new LanguageTranslationDao(dataProxy), new LanguageTranslationAdaptor(), managerOptionMode, userProxy)
        {
            this._dao = (ILanguageTranslationDao)Dao;
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="adaptor"></param>
        /// <param name="managerOptionMode"></param>
        /// <param name="userProxy"></param>
        public LanguageTranslationManager(ILanguageTranslationDao dao, ICommonWorkspaceAdaptor<ILanguageTranslation, ILanguageTranslationSelectDto, ILanguageTranslationDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            // Set here first, so managers built directly with a DAO have _dao without the cast in
            // the shorter constructors.
            _dao = dao;
            // Distinct from the 223 and 224 set by the string and translated-text managers.
            TableId = 222;
        }
        #endregion       

        /// <summary>
        /// No argument reaches the DAO, so the result is everything the DAO's parameterless Select
        /// returns.
        /// </summary>
        public ICollection<ILanguageTranslation> Select()
        {
            // RunToListAdaptor in the base runs the query and builds the ILanguageTranslation
            // collection, with the same false flag the sibling managers pass.
            return RunToListAdaptor(() => _dao.Select(), false);
        }
        
        #region GetDataValidator

        /// <summary>
        /// GetDataValidator
        /// </summary>
        /// <returns></returns>
        protected override IBaseDataValidator<ILanguageTranslation> GetDataValidator()
        {
            // Each call returns a new validator bound to this manager.
            return new LanguageTranslationValidator(this);
        }

        #endregion

        #region lazy loading

        /// <summary>
        /// RunLazyLoading
        /// </summary>
        protected override void RunLazyLoading()
        {
            // The returned collection is discarded, so this override has exactly the effects of
            // one Select call.
            Select();
        }

        #endregion
    }
}
