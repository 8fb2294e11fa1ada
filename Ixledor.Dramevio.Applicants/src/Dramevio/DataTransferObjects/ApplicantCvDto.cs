using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    ///      Data transfer object for the Applicant Cv entity
    /// </summary>
    [DataContract]
    public class ApplicantCvDto : CommonDataTransferObject, IApplicantCvDto
    {
        #region Constructor

        /// <summary>
        /// Declares no members of its own; all of its data comes from CommonDataTransferObject.
        /// </summary>
        public ApplicantCvDto() : base() { }

        #endregion
    }
}
