/*
 * Manages feature suggestion records by plugging a DAO and an adaptor into the generic base
 * manager. It offers two queries, lookup by id and a filtered search, and each one hands its DAO
 * call as a lambda to a base helper. It also supplies the validator the base class asks for.
 */
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Accounting.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Accounting.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Accounting.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Accounting.DataTransferObjects;
using Ixledor.Dramevio.Validators;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class FeatureSuggestionManager : BaseBusinessObjectManager<IFeatureSuggestion, FeatureSuggestion, IFeatureSuggestionSelectDto, IFeatureSuggestionDto>,
        IFeatureSuggestionManager
    {
        #region Private Fields
        #region "Data Access Object"
        private readonly IFeatureSuggestionDao _dao;
        #endregion
        #endregion

        #region Constructors
        /// <summary>
        /// Builds a DAO from a null argument and a new adaptor, then chains to the main
        /// constructor, so the option mode and the user proxy stay null.
        /// </summary>
        public FeatureSuggestionManager()
            : this(new FeatureSuggestionDao(null), new FeatureSuggestionAdaptor())
        {
        }

        public FeatureSuggestionManager(IFeatureSuggestionDao dao, ICommonWorkspaceAdaptor<IFeatureSuggestion, IFeatureSuggestionSelectDto, IFeatureSuggestionDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            // A typed copy of the DAO is kept because SelectFirst and the filtered Select exist
            // only on IFeatureSuggestionDao, not on the generic type that the base receives.
            _dao = dao;
        }
        #endregion

        #region Public Methods

        public IFeatureSuggestion SelectFirst(int id)
        {
            // The DAO call is passed to the base RunToAdaptor as a lambda rather than being run
            // here.
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        public ICollection<IFeatureSuggestion> Select(int userId, byte sentStatus, DateTime createFromDateTime,
                    DateTime createToDateTime, DateTime sentFromDateTime, DateTime sentDateTime, byte commentStatus)
        {
            // All seven filters pass through unchanged and in order, with sentDateTime in the slot
            // after sentFromDateTime. The byte status codes are not checked here.
            return RunToListAdaptor(() => _dao.Select(userId, sentStatus, createFromDateTime, createToDateTime, sentFromDateTime, sentDateTime, commentStatus));
        }

        #endregion

        #region Protected Methods
        protected override IBaseDataValidator<IFeatureSuggestion> GetDataValidator()
        {
            // Each call creates a new validator that is bound to this manager instance.
            return new FeatureSuggestionValidator(this);
        }
        #endregion
    }
}
