using System;

namespace Ixledor.Dramevio.Lib.People
{
    /// <summary>
    /// Enumeration for the availability types for a person.
    /// </summary>
    [Serializable()]
    public enum AvailabilityType : byte
    {
        /// <summary>
        /// Unassigned.
        /// </summary>
        Unassigned = 0,

        /// <summary>
        /// Notice.
        /// </summary>
        Notice = 1,

        /// <summary>
        /// Date.
        /// </summary>
        Date = 2,

        /// <summary>
        /// Both.
        /// </summary>
        Both = 3,
        AvailableImmediately = Unassigned,
        CurrentlyOnNoticePeriod = Notice,
        RegisteredAsAvailable = Date,
        PreviousEmployee = Both,
        NotSpecified = 4,
        AfterNotificationPeriod = 8
    }
}
