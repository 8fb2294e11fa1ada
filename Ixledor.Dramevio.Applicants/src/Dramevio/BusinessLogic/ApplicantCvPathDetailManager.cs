/*
 * Manages applicant CV path detail records in the same way as the other applicant managers. The
 * convenience constructors create an ApplicantCvPathDetailDao from the data proxy and a new
 * adaptor, then chain to the injection constructor, which passes them to the base and keeps the
 * typed DAO. On top of the base it adds one lookup by applicant id, which delegates to that DAO.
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
using System.Data;
using System.Linq;
using Ixledor.Common.Interfaces.Managers;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Unlike the CV and file managers, this base has no DTO type argument, and the injected
    /// adaptor is a plain IAdaptor rather than a workspace adaptor.
    /// </summary>
    public class ApplicantCvPathDetailManager : BaseBusinessObjectManager<IApplicantCvPathDetail, ApplicantCvPathDetail, IApplicantCvPathDetailSelectDto>, IApplicantCvPathDetailManager
    {
        #region Private Variables

        
        /// <summary>
        /// Read by Select below, which calls the IApplicantCvPathDetailDao overload that takes an
        /// applicant id.
        /// </summary>
        private readonly IApplicantCvPathDetailDao _dao;

        #endregion Private Variables

        #region Constructors

        //no user proxy
        public ApplicantCvPathDetailManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new ApplicantCvPathDetailDao(dataProxy), new ApplicantCvPathDetailAdaptor(), managerOptionMode)
        {

        }

        //with user proxy
        public ApplicantCvPathDetailManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new ApplicantCvPathDetailDao(dataProxy), new ApplicantCvPathDetailAdaptor(), managerOptionMode, userProxy)
        {

        }

        //set the DAO:
        //NOTE: this will most likely be hit when you need to inject a DAO, for example when using Moq in unit tests
        public ApplicantCvPathDetailManager(IApplicantCvPathDetailDao dao, IAdaptor<IApplicantCvPathDetail, IApplicantCvPathDetailSelectDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
        }

        #endregion Constructors

        /// <summary>
        /// Returns a single detail for the applicant, not a collection. The DAO call is passed as a
        /// lambda so that it runs inside the inherited RunToAdaptor, which yields the
        /// IApplicantCvPathDetail returned here.
        /// </summary>
        public IApplicantCvPathDetail Select(int applicantId)
        {
            return RunToAdaptor(() => _dao.Select(applicantId));
        }

        /// <summary>
        /// Get the data validator.
        /// </summary>
        /// <returns></returns>
        protected override IBaseDataValidator<IApplicantCvPathDetail> GetDataValidator()
        {
            throw new NotImplementedException();
        }
    }
}
