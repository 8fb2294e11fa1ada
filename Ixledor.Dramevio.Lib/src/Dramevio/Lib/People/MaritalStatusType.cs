using System;

namespace Ixledor.Dramevio.Lib.People
{
    /// <summary>
    /// Enumerates the number of different marital status' a person can have.
    /// </summary>
    [Serializable()]
    public enum MaritalStatusType
    {
        /// <summary>
        /// Undefined.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Single.
        /// </summary>
        Single = 1,

        /// <summary>
        /// Married.
        /// </summary>
        Married = 2,

        /// <summary>
        /// Divorced.
        /// </summary>
        Divorced = 3,

        /// <summary>
        /// Widowed.
        /// </summary>
        Widowed = 4,

        /// <summary>
        /// Civil Partnership.
        /// </summary>
        CivilPartnership = 5
    }
}
