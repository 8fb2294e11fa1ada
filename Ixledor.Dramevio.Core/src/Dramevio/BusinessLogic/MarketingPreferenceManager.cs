/*
 * Reads marketing preference records through a DAO and adaptor held by the base manager, either
 * one record by id or every record for a table and record id, and supplies the validator that the
 * base class asks for. Every constructor ends by casting the base class's Dao to
 * IMarketingPreferenceDao and keeping it in _dao, which both query methods call. The parameterless
 * and proxy-taking constructors build a MarketingPreferenceDao and MarketingPreferenceAdaptor
 * themselves, while the others take both from the caller.
 */
using System.Collections.Generic;
using System.Transactions;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Linq;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Communications;

using Ixledor.Dramevio.Validators;
using Ixledor.Common.Interfaces.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Manages marketing preference records, which are loaded per table and record id.
    /// </summary>
    public class MarketingPreferenceManager : BaseBusinessObjectManager<IMarketingPreference, Ixledor.Dramevio.BusinessObjects.MarketingPreference, IMarketingPreferenceSelectDto, IMarketingPreferenceDto>, IMarketingPreferenceManager
    {
        /// <summary>
        /// Typed view of the base class's Dao, set in every constructor so SelectFirst and Select
        /// can call the queries declared on IMarketingPreferenceDao.
        /// </summary>
        private readonly IMarketingPreferenceDao _dao;

        public MarketingPreferenceManager()
            : this(new MarketingPreferenceDao(), new Adaptors.MarketingPreferenceAdaptor())
        {
            // The cast needs the DAO held by the base class to implement IMarketingPreferenceDao,
            // or construction throws InvalidCastException.
            _dao = (IMarketingPreferenceDao)Dao;
        }
        /// <summary>
        /// Accepts any base DAO type, but the cast in the body still requires the object to be an
        /// IMarketingPreferenceDao at run time, or construction throws InvalidCastException.
        /// </summary>
        public MarketingPreferenceManager(
            IBaseDataAccessObject<IMarketingPreferenceDto> dao,
            IAdaptor<IMarketingPreference, IMarketingPreferenceSelectDto, IMarketingPreferenceDto> adaptor,
            ManagerOptionMode? managerOptionMode = null,
            IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = (IMarketingPreferenceDao)Dao;
        }
        /// <summary>
        /// Builds its own DAO over the given data proxy; a null proxy is passed on to that DAO
        /// unchanged.
        /// </summary>
        public MarketingPreferenceManager(
           IUserProxy userProxy = null,
           IDataProxy dataProxy = null,
           ManagerOptionMode? managerOptionMode = null)
            : this(new MarketingPreferenceDao(dataProxy), new Adaptors.MarketingPreferenceAdaptor(), managerOptionMode, userProxy)
        {
            _dao = (IMarketingPreferenceDao)Dao;
        }
        public MarketingPreferenceManager(
         IDataAccessObject dao,
         IAdaptor<IMarketingPreference, IMarketingPreferenceSelectDto, IMarketingPreferenceDto> adaptor,
         ManagerOptionMode? managerOptionMode = null,
         IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = (IMarketingPreferenceDao)Dao;
        }
        /// <summary>
        /// Passes the five can-flags through to the base manager unchanged. The same cast rule as
        /// in the other constructors applies to the DAO given here.
        /// </summary>
        public MarketingPreferenceManager(
            IDataAccessObject dao,
            IAdaptor<IMarketingPreference, IMarketingPreferenceSelectDto, IMarketingPreferenceDto> adaptor,
            bool canAdd,
            bool canModify,
            bool canDelete,
            bool canArchive,
            bool canMarkForDeletion,
            ManagerOptionMode? managerOptionMode = null,
            IUserProxy userProxy = null)
            : base(dao, adaptor, canAdd, canModify, canDelete, canArchive, canMarkForDeletion, managerOptionMode, userProxy)
        {
            _dao = (IMarketingPreferenceDao)Dao;
        }


        public IMarketingPreference SelectFirst(int id)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        /// <summary>
        /// The table id enum is passed to the DAO as its int value.
        /// </summary>
        public ICollection<IMarketingPreference> Select(DramevioTableId tableId, int recordId)
        {
            return RunToListAdaptor(() => _dao.Select((int)tableId, recordId), false);
        }

        #region BaseManager
        protected override IBaseDataValidator<IMarketingPreference> GetDataValidator()
        {
            // Each call builds a new validator bound to this manager, so it can see the manager's
            // current state.
            return new MarketingPreferenceValidator(this);
        }
        #endregion
    }
}
