/*
 * Inbox entry as read back for display. It inherits every ApplicantInboxDto member and adds image
 * references, a status colour, the processing user's name, a registration type and a contact id.
 * DataContractSerializer writes the inherited members before these, with each group in
 * alphabetical order.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using System;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    ///     Extension of ApplicantInbox Data Transfer Object including additional fields
    /// </summary>
    [DataContract()]
    public class ApplicantInboxSelectDto: ApplicantInboxDto, IApplicantInboxSelectDto
    {
        #region Public Properties

        [DataMember()]
        public DateTime? ImageDateTime { get; set; }

        [DataMember()]
        public int? ImageDocumentFileId { get; set; }

        [DataMember()]
        public int? ImageDocumentId { get; set; }

        [DataMember()]
        public int? ImageRecordId { get; set; }

        [DataMember()]
        public int? ImageTableId { get; set; }

        [DataMember()]
        public int? StatusColour { get; set; }

        [DataMember()]
        public string ProcessByUserFirstName { get; set; }

        [DataMember()]
        public string ProcessByUserLastName { get; set; }

        /// <summary>
        /// This is a nullable byte, not the RegistrationType enum that ApplicantValidator checks.
        /// </summary>
        [DataMember()]
        public byte? RegistrationType { get; set; }

        [DataMember()]
        public int? ContactId { get; set; }
        #endregion

        #region Constructor

        public ApplicantInboxSelectDto() : base() { }

        #endregion
    }
}
