using System;

namespace Ixledor.Dramevio.Lib.People
{
    /// <summary>
    /// Enumeration for the notice type for a person.
    /// </summary>
    [Serializable()]
    public enum NoticeType : short
    {
        /// <summary>
        /// Unassigned.
        /// </summary>
        Unassigned = 0,

        /// <summary>
        /// Daily.
        /// </summary>
        Daily = 1,

        /// <summary>
        /// Weekly.
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// Monthly.
        /// </summary>
        Monthly = 3,
        Null = Unassigned,
        None = Unassigned,
        NotSet = Unassigned,
        Days = Daily,
        Weeks = Weekly,
        Months = Monthly
    }
}
