/*
 * Gives read access to company contact promotion history records through the shared base business
 * object manager. Every constructor chains to the last one. That one hands the data access object
 * and adaptor to the base and keeps the data access object for the two select methods. Their
 * results are converted by the base's adaptor helpers, and validation uses a validator built
 * around this manager.
 */
using System.Collections.Generic;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Validators;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Manager for company contact promotion history records.
    /// </summary>
    public class CompanyContactPromotionHistoryManager : BaseBusinessObjectManager<ICompanyContactPromotionHistory, CompanyContactPromotionHistory, ICompanyContactPromotionHistorySelectDto, ICompanyContactPromotionHistoryDto>, ICompanyContactPromotionHistoryManager
    {
        #region Contructors

        /// <summary>
        /// Typed as the specific data access interface so the select methods below can call its
        /// SelectFirst and Select members.
        /// </summary>
        private readonly ICompanyContactPromotionHistoryDao _dao;
        /// <summary>
        /// Passes a null data proxy to the data access object and leaves option mode and user proxy
        /// at their defaults.
        /// </summary>
        public CompanyContactPromotionHistoryManager()
            : this(new CompanyContactPromotionHistoryDao(null), new CompanyContactPromotionHistoryAdaptor())
        { }

        public CompanyContactPromotionHistoryManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new CompanyContactPromotionHistoryDao(dataProxy), new CompanyContactPromotionHistoryAdaptor(), managerOptionMode)
        { }

        /// <summary>
        /// Same as the data-proxy constructor, but also forwards the user proxy to the base.
        /// </summary>
        public CompanyContactPromotionHistoryManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new CompanyContactPromotionHistoryDao(dataProxy), new CompanyContactPromotionHistoryAdaptor(), managerOptionMode, userProxy)
        { }

        public CompanyContactPromotionHistoryManager(ICompanyContactPromotionHistoryDao dao, ICommonWorkspaceAdaptor<ICompanyContactPromotionHistory, ICompanyContactPromotionHistorySelectDto, ICompanyContactPromotionHistoryDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // Fixed for every instance, whichever constructor chain was used.
            TableId = 260;
        }

        #endregion

        public ICompanyContactPromotionHistory SelectFirst(int id)
        {
            // Fetches one record by its id and converts it through the base adaptor helper.
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        public ICollection<ICompanyContactPromotionHistory> Select(int companyContactId)
        {
            // Fetches every promotion history record for one company contact and converts the list
            // through the base helper.
            return RunToListAdaptor(() => _dao.Select(companyContactId), false);
        }

        #region Keyword Functions

        /// <summary>
        /// Each call creates a new validator bound to this manager.
        /// </summary>
        protected override IBaseDataValidator<ICompanyContactPromotionHistory> GetDataValidator()
        {
            return new CompanyContactPromotionHistoryValidator(this);
        }

        #endregion
    }
}
