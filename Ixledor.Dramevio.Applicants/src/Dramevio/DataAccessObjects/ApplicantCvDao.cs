/*
 * Binds applicant CV data access to its DTO types: the generic base gets the IApplicantCvDto
 * interface and the concrete ApplicantCvDto class, and the constructor only passes the data proxy
 * to the base.
 */
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    ///     Data Access Object to interface with ApplicantCV table
    /// </summary>
    public class ApplicantCvDao : BaseDataAccessObject<IApplicantCvDto, DataTransferObjects.ApplicantCvDto>, IApplicantCvDao
    {
        #region Constructor

        public ApplicantCvDao(IDataProxy dataProxy) : base(dataProxy) { }

        #endregion
    }
}
