/*
 * Data contract for an inbox entry. It holds optional inbound and person ids, a payload string, a
 * byte status, the processing user, name parts, and the users and message to notify.
 * ApplicantInboxSelectDto builds on it by inheritance.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    ///     Data transfer object for the Applicant Inbox entity
    /// </summary>
    [DataContract()]
    public class ApplicantInboxDto: CommonDataTransferObject, IApplicantInboxDto
    {
        #region Public Properties

        /// <summary>
        /// A nullable id lets an entry carry no linked person. EmitDefaultValue is left at its
        /// default, so a null value is written as nil rather than omitted.
        /// </summary>
        [DataMember()]
        public int? InboundPersonId { get; set; }

        [DataMember()]
        public int? PersonId { get; set; }

        [DataMember()]
        public string Payload { get; set; }

        /// <summary>
        /// Status is a non-nullable byte, so an unset status serializes as 0.
        /// </summary>
        [DataMember()]
        public byte Status { get; set; }

        [DataMember()]
        public int? ProcessUserId { get; set; }

        [DataMember()]
        public string Title { get; set; }

        [DataMember()]
        public string FirstName { get; set; }

        [DataMember()]
        public string MiddleName { get; set; }

        [DataMember()]
        public string LastName { get; set; }

        [DataMember()]
        public string NotifyUserIds { get; set; }

        [DataMember()]
        public string NotifyMessage { get; set; }
        #endregion

        #region Constructor

        public ApplicantInboxDto() : base() { }

        #endregion
    }
}
