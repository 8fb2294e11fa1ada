/*
 * Manages language records on top of BaseBusinessObjectManager. It follows the same pattern as the
 * other managers: each convenience constructor creates a LanguageDao and a LanguageAdaptor, then
 * chains to the full constructor. That constructor keeps the DAO and sets TableId. Lookups by id,
 * or by text with an enabled-only switch, run the DAO query through RunToAdaptor or
 * RunToListAdaptor, and validation comes from a LanguageValidator bound to this manager.
 */
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class LanguageManager : BaseBusinessObjectManager<ILanguage, Language, ILanguageSelectDto, ILanguageDto>,
        ILanguageManager
    {
        #region Constructors
        public LanguageManager() : this( new LanguageDao( null ), new LanguageAdaptor(), null, null )
        {
        }

        public LanguageManager( IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null ) :
            this( new LanguageDao( dataProxy ), new LanguageAdaptor(), managerOptionMode, null )
        {
        }

        public LanguageManager( IUserProxy userProxy = null, IDataProxy dataProxy = null,
            ManagerOptionMode? managerOptionMode = null ) :
            this( new LanguageDao( dataProxy ), new LanguageAdaptor(), managerOptionMode, userProxy )
        {
        }

        /// <summary>
        /// The DAO is kept in _dao so SelectFirst and Select can call the language-specific queries
        /// that the base class does not expose.
        /// </summary>
        public LanguageManager( ILanguageDao dao, ICommonWorkspaceAdaptor<ILanguage,
            ILanguageSelectDto, ILanguageDto> adaptor = null, ManagerOptionMode? managerOptionMode = null,
            IUserProxy userProxy = null ) :
            base( dao, adaptor, managerOptionMode, userProxy )
        {
            _dao = dao;
            TableId = 284;
        }

        #endregion

        #region ILanguageManager Members

        public ILanguage SelectFirst( int id )
        {
            return RunToAdaptor( () => _dao.SelectFirst( id ) );
        }

        /// <summary>
        /// The text and onlyEnabled arguments are passed straight to the DAO query, and the results
        /// are converted to ILanguage objects by the adaptor.
        /// </summary>
        public ICollection<ILanguage> Select( string text, bool onlyEnabled )
        {
            return RunToListAdaptor( () => _dao.Select( text, onlyEnabled ) );
        }

        #endregion

        #region Overrides of BaseBusinessObjectManager<ILanguage,Language>

        /// <summary>
        /// Each call returns a new LanguageValidator, which is given this manager.
        /// </summary>
        protected override IBaseDataValidator<ILanguage> GetDataValidator()
        {
            return new LanguageValidator( this );
        }

        #endregion

        #region private properties

        private readonly ILanguageDao _dao;

        #endregion
    }
}
