/*
 * Connects applicant CV records to the shared manager base. Each of the two convenience
 * constructors builds a new ApplicantCvDao over the given data proxy and a new ApplicantCvAdaptor,
 * then chains to the injection constructor. The injection constructor hands the DAO, adaptor, mode
 * and user proxy to the base and keeps its own reference to the DAO. The convenience constructors
 * differ only in whether a user proxy is passed on. A test can bypass both and inject a mock DAO
 * directly.
 */
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Managers;
using System;
using Ixledor.Common.Interfaces.Managers;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class ApplicantCvManager : BaseBusinessObjectManager<IApplicantCv, ApplicantCv, IApplicantCvSelectDto, IApplicantCvDto>, IApplicantCvManager
    {
        #region Private Variables
        /// <summary>
        /// Holds the same instance that is passed to the base, typed as IApplicantCvDao so its
        /// CV-specific members can be reached without casting.
        /// </summary>
        private readonly IApplicantCvDao _dao;
        #endregion Private Variables

        #region Constructors
        //no user proxy
        public ApplicantCvManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new ApplicantCvDao(dataProxy), new ApplicantCvAdaptor(), managerOptionMode)
        {

        }

        //with user proxy
        public ApplicantCvManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new ApplicantCvDao(dataProxy), new ApplicantCvAdaptor(), managerOptionMode, userProxy)
        {

        }

        //set the DAO:
        //NOTE: this will most likely be hit when you need to inject a DAO, for example when using Moq in unit tests
        public ApplicantCvManager(IApplicantCvDao dao, ICommonWorkspaceAdaptor<IApplicantCv, IApplicantCvSelectDto, IApplicantCvDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
        }
        #endregion Constructors

        #region Protected Methods

        /// <summary>
        /// Get the data validator.
        /// </summary>
        /// <returns></returns>
        protected override IBaseDataValidator<IApplicantCv> GetDataValidator()
        {
            throw new NotImplementedException();
        }

        #endregion Protected Methods

    }
}
