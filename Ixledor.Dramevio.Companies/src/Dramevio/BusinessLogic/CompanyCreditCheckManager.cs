/*
 * Manages company credit check records on top of the shared BaseBusinessObjectManager, which
 * receives the DAO, adaptor, option mode and user proxy through the constructor chain. Each public
 * constructor builds a CompanyCreditCheckDao and a CompanyCreditCheckAdaptor and ends in the
 * four-argument constructor, which also keeps the DAO and sets the table id. Each query method
 * wraps a single DAO call in a lambda handed to the base RunToAdaptor or RunToListAdaptor helper.
 * Validation comes from a CompanyCreditCheckValidator built on each GetDataValidator call.
 */
using Ixledor.Common.Managers;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.Validators;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// The Obsolete attribute makes the compiler warn wherever this type is used, but the class
    /// still compiles and runs.
    /// </summary>
    [Obsolete("Not in use")]
    public class CompanyCreditCheckManager : BaseBusinessObjectManager<
        ICompanyCreditCheck,
        CompanyCreditCheck,
        ICompanyCreditCheckSelectDto,
        ICompanyCreditCheckDto>, ICompanyCreditCheckManager
    {
        /// <summary>
        /// Typed as ICompanyCreditCheckDao so the query methods can call its specific selects; it
        /// is assigned in the four-argument constructor.
        /// </summary>
        ICompanyCreditCheckDao _dao;

        /// <summary>
        /// Builds the DAO with no data proxy argument and passes null for both the option mode and
        /// the user proxy.
        /// </summary>
        public CompanyCreditCheckManager() : this(
            new CompanyCreditCheckDao(),
            new CompanyCreditCheckAdaptor(),
            null,
            null)
        {
        }

        public CompanyCreditCheckManager(
            IDataProxy dataProxy = null,
            ManagerOptionMode? managerOptionMode = null) : this(
            new CompanyCreditCheckDao(dataProxy),
            new CompanyCreditCheckAdaptor(),
            managerOptionMode,
            null)
        {
        }

        public CompanyCreditCheckManager(
            IUserProxy userProxy = null,
            IDataProxy dataProxy = null,
            ManagerOptionMode? managerOptionMode = null) : this(
            new CompanyCreditCheckDao(dataProxy),
            new CompanyCreditCheckAdaptor(),
            managerOptionMode,
            userProxy)
        {
        }

        /// <summary>
        /// Every other constructor ends here, and the same dao instance goes both to the base class
        /// and to _dao.
        /// </summary>
        public CompanyCreditCheckManager(
            ICompanyCreditCheckDao dao,
            ICommonWorkspaceAdaptor<
                ICompanyCreditCheck,
                ICompanyCreditCheckSelectDto,
                ICompanyCreditCheckDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null,
            IUserProxy userProxy = null) : base(
            dao,
            adaptor,
            managerOptionMode,
            userProxy)
        {
            _dao = dao;
            // TableId takes an int, so the enum value is cast.
            TableId = (int)DramevioTableId.CompanyCreditCheck;
        }

        public ICompanyCreditCheck SelectFirst(int id)
        {
            return RunToAdaptor(() =>
            {
                return _dao.SelectFirst(id);
            });
        }

        public ICollection<ICompanyCreditCheck> Select(int companyId)
        {
            return RunToListAdaptor(() =>
            {
                return _dao.Select(companyId);
            });
        }

        /// <summary>
        /// Null companyId or daysToExpire values are passed through unchanged, and the DAO decides
        /// what a null means.
        /// </summary>
        public ICollection<ICompanyCreditCheck> SelectReportData(int? companyId, int? daysToExpire)
        {
            return RunToListAdaptor(() =>
            {
                return _dao.SelectReportData(companyId, daysToExpire);
            });
        }

        protected override IBaseDataValidator<ICompanyCreditCheck> GetDataValidator()
        {
            // A new validator is built on every call and given this manager.
            return new CompanyCreditCheckValidator(this);
        }
    }
}
