using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects
{
    public interface IApplicantInboxDto : ICommonDataTransferObject
    {
        /// <summary>
        /// Both person ids are nullable, so an inbox item can exist with neither set.
        /// </summary>
        int? InboundPersonId { get; set; }
        int? PersonId { get; set; }
        string Payload { get; set; }
        /// <summary>
        /// Stored as a byte, so status values range from 0 to 255.
        /// </summary>
        byte Status { get; set; }
        int? ProcessUserId { get; set; }
        string Title { get; set; }
        string FirstName { get; set; }
        string MiddleName { get; set; }
        string LastName { get; set; }
        /// <summary>
        /// A single string carries these user ids, unlike the int id fields above.
        /// </summary>
        string NotifyUserIds { get; set; }
        string NotifyMessage { get; set; }
    }
}
