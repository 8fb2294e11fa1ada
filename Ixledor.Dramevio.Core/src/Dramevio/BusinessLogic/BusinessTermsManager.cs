/*
 * Loads business terms records through a data access object (DAO) and returns them through the
 * base manager's adaptor helpers. Every constructor ends in the one taking a DAO and an adaptor.
 * That constructor passes both to the base manager, keeps the DAO for the query methods and sets
 * the table id. Validation comes from a validator built around this manager instance.
 */
using System.Collections.Generic;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class BusinessTermsManager : BaseBusinessObjectManager<IBusinessTerms, BusinessTerms, IBusinessTermsSelectDto, IBusinessTermsDto>,
        IBusinessTermsManager
    {
        private readonly IBusinessTermsDao _dao;

        #region Constructors

        /// <summary>
        /// Builds a default DAO and adaptor, with no data proxy, option mode or user proxy.
        /// </summary>
        public BusinessTermsManager()
            : this(new BusinessTermsDao(), new BusinessTermsAdaptor())
        {
        }

        public BusinessTermsManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new BusinessTermsDao(dataProxy), new BusinessTermsAdaptor(), managerOptionMode)
        {
        }

        public BusinessTermsManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new BusinessTermsDao(dataProxy), new BusinessTermsAdaptor(), managerOptionMode, userProxy)
        {
        }

        public BusinessTermsManager(IBusinessTermsDao dao, ICommonWorkspaceAdaptor<IBusinessTerms, IBusinessTermsSelectDto, IBusinessTermsDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy)
        {
            // Kept as the specific DAO type so SelectFirst and Select can call its own query
            // methods.
            _dao = dao;
            // Tags the manager with the business terms table id, converted from the enum to int.
            TableId = (int)DramevioTableId.BusinessTerms;
        }

        #endregion

        #region Public methods

        public IBusinessTerms SelectFirst(int id)
        {
            // The DAO call is passed as a delegate, so the base helper runs it and converts its
            // result through the adaptor.
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        /// <summary>
        /// Selects businessTerms by table id and record id
        /// </summary>
        /// <param name="tableId">Table id</param>
        /// <param name="recordId">Record id</param>
        /// <param name="workType">if null all types else the specific type </param>
        /// <param name="includeGlobal">Include global business terms</param>
        /// <returns>Collection of businessTerms</returns>
        public ICollection<IBusinessTerms> Select(DramevioTableId tableId, int recordId, WorkType? workType = null, bool includeGlobal = false)
        {
            // The enums are cast to the numbers the DAO takes. A null workType stays null, which
            // the doc comment says selects all types.
            return RunToListAdaptor(() => _dao.Select((int)tableId, recordId, (int?)workType, includeGlobal), false);
        }

        #endregion

        #region Validators

        protected override IBaseDataValidator<IBusinessTerms> GetDataValidator()
        {
            // Override that supplies the validator, built with this manager as its context.
            return new BusinessTermsValidator(this);
        }

        #endregion
    }
}
