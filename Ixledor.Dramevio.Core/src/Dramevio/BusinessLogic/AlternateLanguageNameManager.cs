/*
 * Manages alternate-language names, each tied to a language and optionally to a record in a table,
 * by sending lookups to its DAO and passing the results through the inherited adaptor helpers.
 * Every constructor funnels into the one taking an IAlternateLanguageNameDao, which hands the DAO
 * and adaptor to the base and sets TableId. Validation uses a LanguageNameValidator bound to this
 * manager.
 */
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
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

namespace Ixledor.Dramevio.BusinessLogic
{
    public class AlternateLanguageNameManager : BaseBusinessObjectManager<IAlternateLanguageName, AlternateLanguageName, IAlternateLanguageNameSelectDto, IAlternateLanguageNameDto>, IAlternateLanguageNameManager
    {
        /// <summary>
        /// Typed DAO reference kept so that the name-specific Select overload can be called
        /// directly.
        /// </summary>
        private readonly IAlternateLanguageNameDao _dao;

        public AlternateLanguageNameManager() : this(new AlternateLanguageNameDao(), new AlternateLanguageNameAdaptor()) { }

        public AlternateLanguageNameManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
               : this(new AlternateLanguageNameDao(dataProxy), new AlternateLanguageNameAdaptor(), managerOptionMode)
        { }

        /// <summary>
        /// Differs from the previous overload only in passing a user proxy through to the base
        /// manager.
        /// </summary>
        public AlternateLanguageNameManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new AlternateLanguageNameDao(dataProxy), new AlternateLanguageNameAdaptor(), managerOptionMode, userProxy) { }

        public AlternateLanguageNameManager(IAlternateLanguageNameDao dao,
            ICommonWorkspaceAdaptor<IAlternateLanguageName, IAlternateLanguageNameSelectDto, IAlternateLanguageNameDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // TableId is set in the constructor body, after the base constructor has run.
            TableId = 318;
        }

        public IAlternateLanguageName SelectFirst(int id)
        {
            return RunToAdaptor(() => { return _dao.SelectFirst(id); });
        }

        public ICollection<IAlternateLanguageName> Select(int? languageId, DramevioTableId? tableId, int? recordId)
        {
            // The nullable enum is converted to a nullable int, so a missing table filter reaches
            // the DAO as null rather than as 0; the language and record filters are passed through
            // unchanged.
            return RunToListAdaptor(() => _dao.Select(languageId, tableId != null ? (int?)tableId : null, recordId));
        }

        protected override IBaseDataValidator<IAlternateLanguageName> GetDataValidator()
        {
            return new LanguageNameValidator(this);
        }
    }
}
