/*
 * Manages company attribute link records by pairing a company attribute link DAO with an adaptor
 * on top of the shared base business object manager. Every constructor ends in the one that takes
 * a DAO. That constructor hands the DAO and adaptor to the base and keeps its own typed DAO
 * reference for the link-specific queries. Each query is passed as a lambda to a base helper,
 * which runs it and adapts the DAO result into business objects. The base obtains its validator
 * from this manager on request.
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
    /// Business object Manager for company attribute link objects.
    /// </summary>
    public class CompanyAttributeLinkManager : BaseBusinessObjectManager<ICompanyAttributeLink, CompanyAttributeLink, ICompanyAttributeLinkSelectDto, ICompanyAttributeLinkDto>, ICompanyAttributeLinkManager
    {
        #region Variables

        /// <summary>
        /// Typed reference to the DAO also handed to the base, needed because SelectFirst and the
        /// three-key Select exist only on ICompanyAttributeLinkDao.
        /// </summary>
        private ICompanyAttributeLinkDao _dao;

        #endregion

        #region Constructors

        /// <summary>
        /// Defaults to a new DAO built without a data proxy, a new adaptor, Connection mode and no
        /// user proxy.
        /// </summary>
        public CompanyAttributeLinkManager()
            : this(new CompanyAttributeLinkDao(), new CompanyAttributeLinkAdaptor(), ManagerOptionMode.Connection, null)
        {
            // After the chained constructor has run, _dao is set again from the base Dao property,
            // cast back to the link DAO interface.
            _dao = (ICompanyAttributeLinkDao)Dao;
        }

        /// <summary>
        /// Builds the DAO around the given data proxy; a null mode is passed on unchanged and no
        /// user proxy is set.
        /// </summary>
        public CompanyAttributeLinkManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = default(ManagerOptionMode?))
            : this(new CompanyAttributeLinkDao(dataProxy), new CompanyAttributeLinkAdaptor(), managerOptionMode, null)
        {
            _dao = (ICompanyAttributeLinkDao)Dao;
        }

        /// <summary>
        /// Same as the data-proxy overload, but also forwards the user proxy to the base.
        /// </summary>
        public CompanyAttributeLinkManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = default(ManagerOptionMode?))
            : this(new CompanyAttributeLinkDao(dataProxy), new CompanyAttributeLinkAdaptor(), managerOptionMode, userProxy)
        {
            _dao = (ICompanyAttributeLinkDao)Dao;
        }

        /// <summary>
        /// The other three constructors chain here; the DAO is cast to the base DAO interface for
        /// the base class, and the adaptor may be null.
        /// </summary>
        public CompanyAttributeLinkManager(ICompanyAttributeLinkDao dao, ICommonWorkspaceAdaptor<ICompanyAttributeLink, ICompanyAttributeLinkSelectDto, ICompanyAttributeLinkDto> adaptor = null, ManagerOptionMode? managerOptionMode = default(ManagerOptionMode?), IUserProxy userProxy = null)
            : base((IBaseDataAccessObject<ICompanyAttributeLinkDto>)dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // Fixed table id for this manager, set after base construction; the attribute manager
            // sets a different value.
            base.TableId = 132;
        }

        #endregion

        #region Methods

        public ICompanyAttributeLink SelectFirst(int id)
        {
            // The DAO call is wrapped in a lambda so the base helper decides when to run it and
            // then adapts the single result.
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        /// <summary>
        /// Gets all available <see cref="CompanyAttributeLink" />s from the database for the given company, table and record.
        /// </summary>
        /// <returns>
        /// Returns a collection of all matching <see cref="CompanyAttributeLink" />s in the database.
        /// </returns>
        public ICollection<ICompanyAttributeLink> Select(int companyId, int tableId, int recordId)
        {
            // Company, table and record ids are all passed to the DAO together; the list is
            // adapted by the base helper, which receives false as its flag.
            return RunToListAdaptor(() => _dao.Select(companyId, tableId, recordId), false);
        }

        protected override IBaseDataValidator<ICompanyAttributeLink> GetDataValidator()
        {
            // A new validator is built on every call and given this manager.
            return new CompanyAttributeLinkValidator(this);
        }

        #endregion
    }
}
