/*
 * Manages accounting entity records through the shared generic business-object manager, which
 * receives the data access object and adaptor from the constructors. Every constructor chains into
 * the four-argument one, so the DAO passed to the base is also the one kept here for direct
 * queries. Select loads rows through the base's adaptor helper, and the timesheet count goes
 * straight to the DAO without adaptation. Validation reaches the base through a validator bound to
 * this manager.
 */
using System.Collections.Generic;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class AccountingEntityManager :
        BaseBusinessObjectManager<IAccountingEntity, BusinessObjects.AccountingEntity,
            IAccountingEntitySelectDto, IAccountingEntityDto>, IAccountingEntityManager,
        IBaseBusinessObjectManager<IAccountingEntity>, IBaseBusinessObjectManager
    {
        /// <summary>
        /// This is the same instance handed to the base constructor, kept typed as
        /// IAccountingEntityDao so the entity-specific queries below can call it.
        /// </summary>
        private readonly IAccountingEntityDao _dao;

        public AccountingEntityManager()
            : this(new AccountingEntityDao(), new AccountingEntityAdaptor()){}

        public AccountingEntityManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new AccountingEntityDao(dataProxy), new AccountingEntityAdaptor(), managerOptionMode) {}

        public AccountingEntityManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new AccountingEntityDao(dataProxy), new AccountingEntityAdaptor(), managerOptionMode, userProxy)
        {}

        public AccountingEntityManager(IAccountingEntityDao dao, ICommonWorkspaceAdaptor<IAccountingEntity, 
            IAccountingEntitySelectDto, IAccountingEntityDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // The base constructor has already run before this assignment, so TableId is set only
            // once base construction is complete.
            TableId = (int)Lib.Common.DramevioTableId.AccountingEntity;
        }

        public ICollection<IAccountingEntity> Select()
        {
            // The DAO query is passed as a delegate so the base helper runs it and converts the
            // results, with DontRefreshIfNotEmpty forwarded as the refresh mode.
            return RunToListAdaptor(() => _dao.Select(), DontRefreshIfNotEmpty);
        }

        public int GetTimesheetCountForAccountingEntityId(int accountingEntityId)
        {
            // The count comes back from the DAO as-is, and neither the local collection nor the
            // adaptor is involved.
            return _dao.GetTimesheetCountForAccountingEntityId(accountingEntityId);
        }

        #region Overrides
       
        protected override IBaseDataValidator<IAccountingEntity> GetDataValidator()
        {
            // A new validator is created on each call, and each one is bound to this manager
            // instance.
            return new AccountingEntityValidator(this);
        }

        #endregion
    }
}
