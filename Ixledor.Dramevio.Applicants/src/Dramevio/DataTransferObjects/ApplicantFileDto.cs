/*
 * Data contract for one applicant file record. It holds the owning applicant id, a byte file type,
 * the path, a timestamp, the file text, the extension and a comment, plus who last modified the
 * text and when.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    ///     Data transfer object for the Applicant File entity
    /// </summary>
    [DataContract()]
    public class ApplicantFileDto: CommonDataTransferObject, IApplicantFileDto
    {
        #region Public Properties
        [DataMember]
        public int ApplicantId { get; set; }

        /// <summary>
        /// Because this is a byte, file type codes range from 0 to 255.
        /// </summary>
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

        /// <summary>
        /// Both modification fields are nullable, so they may be null. FileDateTime is a
        /// non-nullable DateTime, so it always holds a value, which is DateTime.MinValue when
        /// unset.
        /// </summary>
        [DataMember]
        public DateTime? FileTextModifiedDateTime { get; set; }

        [DataMember]
        public int? FileTextModifiedUserId { get; set; }
                
        #endregion

        #region Constructor

        public ApplicantFileDto() : base() {}

        #endregion
    }
}
