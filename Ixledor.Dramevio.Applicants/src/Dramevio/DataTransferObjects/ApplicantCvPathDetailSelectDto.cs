/*
 * Serializable holder for one CV path; ApplicantCvPathDetailDao.Select builds it through
 * ExecuteFirst.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    /// The empty Namespace replaces the default contract namespace, which would otherwise be
    /// derived from the CLR namespace.
    /// </summary>
    [DataContract(Namespace = "")]
    public class ApplicantCvPathDetailSelectDto : CommonDataTransferObject, IApplicantCvPathDetailSelectDto
    {
        #region Constructor
        public ApplicantCvPathDetailSelectDto() : base() { }

        #endregion

        [DataMember]
        public string OriginalPath { get; set; }
    }
}
