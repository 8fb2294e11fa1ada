using System;

namespace Ixledor.Dramevio.Lib.People
{
    /// <summary>
    /// Enumeration for the preferred communication method for a person.
    /// </summary>
    [Serializable()]
    public enum PreferredCommunicationMethodType
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Email.
        /// </summary>
        Email = 1,

        /// <summary>
        /// Letter.
        /// </summary>
        Letter = 2,

        /// <summary>
        /// Fax.
        /// </summary>
        Fax = 3,

        /// <summary>
        /// Telephone.
        /// </summary>
        Telephone = 4,

        /// <summary>
        /// Sms.
        /// </summary>
        Sms = 5
    }
}
