/*
 * Manages company attribute records by pairing a company attribute DAO with an adaptor on top of
 * the shared base business object manager. All constructors end in the one taking a DAO. That
 * constructor gives the DAO and adaptor to the base and keeps a typed DAO reference for lookups by
 * id or by company. Queries are wrapped in lambdas and run through base helpers that turn DAO
 * results into business objects. The base gets its validator from this manager.
 */
using System.Collections.Generic;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Business object Manager for company attribute objects.
    /// </summary>
    public class CompanyAttributeManager : BaseBusinessObjectManager<ICompanyAttribute, CompanyAttribute, ICompanyAttributeSelectDto, ICompanyAttributeDto>, ICompanyAttributeManager
    {
        #region Variables

        /// <summary>
        /// Typed reference to the DAO also given to the base, needed because SelectFirst and the
        /// company-filtered Select exist only on ICompanyAttributeDao.
        /// </summary>
        private ICompanyAttributeDao _dao; 

        #endregion

        #region Constructors

        /// <summary>
        /// Defaults to a new DAO without a data proxy, a new adaptor, Connection mode and no user
        /// proxy.
        /// </summary>
        public CompanyAttributeManager()
            : this(new CompanyAttributeDao(), new CompanyAttributeAdaptor(), ManagerOptionMode.Connection, null)
        {
            // After the chained constructor has run, _dao is reassigned from the base Dao
            // property, cast to the attribute DAO interface.
            _dao = (ICompanyAttributeDao)Dao;
        }

        /// <summary>
        /// Builds the DAO around the given data proxy and passes a null mode through unchanged,
        /// with no user proxy.
        /// </summary>
        public CompanyAttributeManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = default(ManagerOptionMode?))
            : this(new CompanyAttributeDao(dataProxy), new CompanyAttributeAdaptor(), managerOptionMode, null)
        {
            _dao = (ICompanyAttributeDao)Dao;        
        }

        /// <summary>
        /// Like the data-proxy overload, but also forwards the user proxy to the base.
        /// </summary>
        public CompanyAttributeManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = default(ManagerOptionMode?))
            : this(new CompanyAttributeDao(dataProxy), new CompanyAttributeAdaptor(), managerOptionMode, userProxy)
        {
            _dao = (ICompanyAttributeDao)Dao;
        }

        /// <summary>
        /// The other three constructors chain here; the DAO is cast to the base DAO interface, and
        /// the adaptor may be null.
        /// </summary>
        public CompanyAttributeManager(ICompanyAttributeDao dao, ICommonWorkspaceAdaptor<ICompanyAttribute, ICompanyAttributeSelectDto, ICompanyAttributeDto> adaptor = null, ManagerOptionMode? managerOptionMode = default(ManagerOptionMode?), IUserProxy userProxy = null)
            : base((IBaseDataAccessObject<ICompanyAttributeDto>)dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // Fixed table id for this manager, assigned after the base constructor; the link
            // manager uses a different value.
            base.TableId = 131;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the <see cref="CompanyAttribute" />s with the given id and if found adapts it..
        /// </summary>
        /// <returns>
        /// Returns a <see cref="CompanyAttribute" />.
        /// </returns>
        public ICompanyAttribute SelectFirst(int id)
        {
            // The lambda lets the base helper run the DAO lookup and adapt the single result it
            // returns.
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        /// <summary>
        /// Gets all available <see cref="CompanyAttribute" />s from the database for the given company id.
        /// </summary>
        /// <returns>
        /// Returns a collection of all matching <see cref="CompanyAttribute" />s in the database.
        /// </returns>
        public ICollection<ICompanyAttribute> Select(int companyId)
        {
            // Only the company id filters the DAO query; the base helper adapts the returned list
            // and receives false as its flag.
            return RunToListAdaptor(() => _dao.Select(companyId), false);
        }

        protected override IBaseDataValidator<ICompanyAttribute> GetDataValidator()
        {
            // A new validator tied to this manager is created on every call.
            return new CompanyAttributeValidator(this);
        }
        #endregion
    }
}
