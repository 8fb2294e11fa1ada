/*
 * Manages stored translated texts, each linking a language string to a translation, on top of
 * BaseBusinessObjectManager with a LanguageTranslatedTextDao and a TranslatedTextAdaptor. The
 * three convenience constructors chain to the four-argument one, which hands everything to the
 * base, stores the DAO and sets TableId. Each convenience constructor then reads the DAO back from
 * the base's Dao property. Select lists the texts of one translation and is the call
 * LanguageSuperManager.SaveXmlLanguage relies on. GetDataValidator supplies a
 * LanguageTranslatedTextValidator bound to this manager.
 */
using System.Collections.Generic;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Language.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Language.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Language.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Language.DataTransferObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Dramevio.Validators;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Common.Interfaces.Adaptors;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class LanguageTranslatedTextManager : BaseBusinessObjectManager<ILanguageTranslatedText, BusinessObjects.LanguageTranslatedText, ILanguageTranslatedTextSelectDto, ILanguageTranslatedTextDto>, ILanguageTranslatedTextManager
    {
        private ILanguageTranslatedTextDao _dao;

        #region Constructor

        /// <summary>
        /// constructor
        /// </summary>
        public LanguageTranslatedTextManager()
            : this(new LanguageTranslatedTextDao(), new TranslatedTextAdaptor())
        {
            // This runs after the chained constructor has set _dao. It reassigns it from the
            // base's Dao property, and the cast throws InvalidCastException if that property holds
            // anything that is not an ILanguageTranslatedTextDao. The two constructors below do
            // the same.
            this._dao = (ILanguageTranslatedTextDao)Dao;
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="dataProxy"></param>
        /// <param name="managerOptionMode"></param>
        public LanguageTranslatedTextManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new LanguageTranslatedTextDao(dataProxy), new TranslatedTextAdaptor(), managerOptionMode)
        {
            this._dao = (ILanguageTranslatedTextDao)Dao;
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="userProxy"></param>
        /// <param name="dataProxy"></param>
        /// <param name="managerOptionMode"></param>
        public LanguageTranslatedTextManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new LanguageTranslatedTextDao(dataProxy), new TranslatedTextAdaptor(), managerOptionMode, userProxy)
        {
            this._dao = (ILanguageTranslatedTextDao)Dao;
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="adaptor"></param>
        /// <param name="managerOptionMode"></param>
        /// <param name="userProxy"></param>
        public LanguageTranslatedTextManager(ILanguageTranslatedTextDao dao, ICommonWorkspaceAdaptor<ILanguageTranslatedText, ILanguageTranslatedTextSelectDto, ILanguageTranslatedTextDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            // Set here before any convenience-constructor body runs, so a manager built directly
            // with a DAO relies on this line alone.
            _dao = dao;
            // Distinct from the 222 and 223 used by the other two language managers.
            TableId = 224;
        }
        #endregion

        /// <summary>
        /// Unlike LanguageStringManager.Select, the id is a non-nullable int, so every call names
        /// exactly one translation.
        /// </summary>
        public ICollection<ILanguageTranslatedText> Select(int languageTranslationId)
        {
            // The base's RunToListAdaptor runs the DAO query and returns ILanguageTranslatedText
            // objects.
            return RunToListAdaptor(() => _dao.Select(languageTranslationId), false);
        }

        #region GetDataValidator

        /// <summary>
        /// GetDataValidator
        /// </summary>
        /// <returns></returns>
        protected override IBaseDataValidator<ILanguageTranslatedText> GetDataValidator()
        {
            // A new validator is built on each call and given this manager.
            return new LanguageTranslatedTextValidator(this);
        }

        #endregion        
    }
}
