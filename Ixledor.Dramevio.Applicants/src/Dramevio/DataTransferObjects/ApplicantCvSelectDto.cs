using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    ///     Extension of ApplicantCv Data Transfer Object including additional fields
    /// </summary>
    [DataContract()]
    public class ApplicantCvSelectDto: CommonDataTransferObject, IApplicantCvSelectDto
    {
        #region Constructor

        /// <summary>
        /// The summary speaks of extra fields, yet this class declares none beyond its base.
        /// </summary>
        public ApplicantCvSelectDto() : base() { }

        #endregion
    }
}
