using Ixledor.Dramevio.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// ContactInfoData
    /// </summary>
    public class ContactInfoData : IContactInfoData
    {
        /// <summary>
        /// LastContactedAnyUserId
        /// </summary>
        public int? LastContactedAnyUserId { get; set; }

        /// <summary>
        /// LastContactedAnyDateTime
        /// </summary>
        public DateTime? LastContactedAnyDateTime { get; set; }

        /// <summary>
        /// NextContactCurrentUserDateTime
        /// </summary>
        public DateTime? NextContactCurrentUserDateTime { get; set; }

        /// <summary>
        /// NextContactAnyUserId
        /// </summary>
        public int? NextContactAnyUserId { get; set; }

        /// <summary>
        /// NextContactAnyDateTime
        /// </summary>
        public DateTime? NextContactAnyDateTime { get; set; }

        /// <summary>
        /// LastContactedCurrentDateTime
        /// </summary>
        public DateTime? LastContactedCurrentDateTime { get; set; }

        /// <summary>
        /// NextContactAppointmentId
        /// </summary>
        public int? NextContactAppointmentId { get; set; }

        /// <summary>
        /// IsNextScheduledContactMe
        /// </summary>
        public bool IsNextScheduledContactMe =>
            NextContactAnyUserId == Ixledor.Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id
            && NextContactCurrentUserDateTime != null
            && (NextContactAnyDateTime == null || NextContactCurrentUserDateTime <= NextContactAnyDateTime);

        /// <summary>
        /// IsLastContactedMe
        /// </summary>
        public bool IsLastContactedMe => LastContactedCurrentDateTime != null
                && (LastContactedAnyDateTime == null || LastContactedCurrentDateTime >= LastContactedAnyDateTime);

        /// <summary>
        /// HasNextScheduledContact
        /// </summary>
        public bool HasNextScheduledContact => NextContactAnyDateTime != null ||
                                               NextContactCurrentUserDateTime != null;

        /// <summary>
        /// HasLastContacted
        /// </summary>
        public bool HasLastContacted => LastContactedAnyDateTime != null || LastContactedCurrentDateTime != null;
    }
}
