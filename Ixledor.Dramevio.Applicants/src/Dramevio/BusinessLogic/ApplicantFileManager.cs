using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using Ixledor.Dramevio.Lib.Documents;
using Ixledor.Dramevio.Validators;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Managers;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Ixledor.Common.Interfaces.Managers;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Manager for files attached to a candidate. The profile file is fetched separately through
    /// SelectProfile.
    /// </summary>
    public class ApplicantFileManager : BaseBusinessObjectManager<IApplicantFile, ApplicantFile, IApplicantFileSelectDto, IApplicantFileDto>, IApplicantFileManager
    {
        #region Private Variables

        private readonly IApplicantFileDao _dao;

        #endregion Private Variables

        #region Constructors

        //no user proxy
        public ApplicantFileManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new ApplicantFileDao(dataProxy), new ApplicantFileAdaptor(), managerOptionMode)
        {

        }

        //with user proxy
        public ApplicantFileManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new ApplicantFileDao(dataProxy), new ApplicantFileAdaptor(), managerOptionMode, userProxy)
        {

        }

        //set the DAO:
        //NOTE: this will most likely be hit when you need to inject a DAO, for example when using Moq in unit tests
        public ApplicantFileManager(IApplicantFileDao dao, ICommonWorkspaceAdaptor<IApplicantFile, IApplicantFileSelectDto, IApplicantFileDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;

            //this is needed so that the archive proc knows what table you are archiving
            TableId = 0;
        }

        #endregion Constructors

        /// <summary>
        /// Select files of a certain type versus an applicant - this will be safe as not Profile file as it's not stored in ApplicantFile.
        /// </summary>
        /// <param name="applicantId"></param>
        /// <param name="fileType"></param>
        /// <returns></returns>
        public ICollection<IApplicantFile> Select(int applicantId, ApplicantFileType? fileType)
        {
            // A null fileType becomes a null byte, and the DAO decides what that means. The cast
            // assumes every ApplicantFileType value fits in a byte.
            return RunToListAdaptor(() => _dao.Select(applicantId, (byte?)fileType));
        }

        /// <summary>
        /// Returns the candidate's single profile file, which Select does not include.
        /// </summary>
        public IApplicantFile SelectProfile(int applicantId)
        {
            return RunToAdaptor(() => _dao.SelectProfile(applicantId));
        }

        /// <summary>
        /// Get the data validator.
        /// </summary>
        /// <returns></returns>
        protected override IBaseDataValidator<IApplicantFile> GetDataValidator()
        {
            // The validator is given this manager, so its checks can call back into it.
            return new ApplicantFileValidator(this);
        }
    }
}
