/*
 * Select-side counterpart of ApplicantFileDto. It repeats the same nine data members rather than
 * inheriting them, so it serializes the same fields while deriving only from
 * CommonDataTransferObject.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    ///     Extension of ApplicantFile Data Transfer Object including additional fields
    /// </summary>
    [DataContract()]
    public class ApplicantFileSelectDto : CommonDataTransferObject, IApplicantFileSelectDto
    {
        #region Public Properties

        #region IApplicantFile Interface Implementation

        /// <summary>
        /// Neither file DTO derives from the other, so a change to any of these members has to be
        /// mirrored in ApplicantFileDto if the two contracts are to stay alike.
        /// </summary>
        [DataMember]
        public int ApplicantId { get; set; }

        [DataMember]
        public byte FileType { get; set; }

        [DataMember]
        public string FilePath { get; set; }

        [DataMember]
        public DateTime FileDateTime { get; set; }

        [DataMember]
        public string FileText { get; set; }

        [DataMember]
        public string FileExtension { get; set; }

        [DataMember]
        public string Comment { get; set; }

        [DataMember]
        public DateTime? FileTextModifiedDateTime { get; set; }

        [DataMember]
        public int? FileTextModifiedUserId { get; set; }
        #endregion

        #endregion

        #region Constructor

        public ApplicantFileSelectDto() : base() { }

        #endregion
    }
}
