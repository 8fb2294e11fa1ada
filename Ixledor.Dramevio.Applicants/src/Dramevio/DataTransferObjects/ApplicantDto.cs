/*
 * Applicant data contract that extends the person DTO with person id, LinkedIn, ownership, source,
 * address and location fields. DataMember marks each property for serialization. The Required and
 * StringLength attributes state rules that apply only where DataAnnotations validation is actually
 * run.
 */
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    ///     The Applicant Data transfer object
    /// </summary>
    [DataContract()]
    public class ApplicantDto: PersonDto, IApplicantDto
    {
        #region Public Properties

        [DataMember()]
        [Required()]
        public int PersonId { get; set; }

        /// <summary>
        /// StringLength(1000) caps the length at 1000 characters and accepts null, so Required is
        /// what rejects null. By default Required also rejects empty and whitespace-only strings.
        /// </summary>
        [DataMember()]
        [Required()]
        [StringLength(1000)]
        public string LinkedInUrl { get; set; }

        [DataMember()]
        [Required()]
        [StringLength(1000)]
        public string LinkedInUrlSearch { get; set; }

        [DataMember()]
        [Required()]
        public string RecordGroupIds { get; set; }

        [DataMember()]
        [Required()]
        public string OwnerIds { get; set; }

        [DataMember()]
        [Required()]
        public string FaoIds { get; set; }

        [DataMember()]
        [Required()]
        public string SourceIds { get; set; }

        /// <summary>
        /// On a nullable int, Required fails only when the value is null; zero passes.
        /// </summary>
        [DataMember()]
        [Required()]
        public int? AddressId { get; set; }

        [DataMember()]
        [Required()]
        public string Address { get; set; }

        [DataMember()]
        [Required()]
        public string PostCode { get; set; }

        [DataMember()]
        [Required()]
        public int? GeoLocationId { get; set; }

        [DataMember()]
        [Required()]
        public string Location { get; set; }
        #endregion

        #region Constructor

        public ApplicantDto() : base() { }

        #endregion
    }
}
