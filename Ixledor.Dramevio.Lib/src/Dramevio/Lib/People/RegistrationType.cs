using System;

namespace Ixledor.Dramevio.Lib.People
{
    /// <summary>
    /// Enumeration for the RegistrationTypes for a person.
    /// </summary>
    [Serializable()]
    public enum RegistrationType : byte
    {
        /// <summary>
        /// Undefined.
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// Pre registered.
        /// A person who will eventually be full registered in the future
        /// </summary>
        PreRegistered = 1,

        /// <summary>
        /// Full registered.
        /// A person who is worth taking a CV on and keeping the long term
        /// </summary>
        FullRegistered = 2,

        /// <summary>
        /// Unregistered.
        /// A person who is of no interest 
        /// </summary>
        UnRegistered = 3,
        NotSpecified = Undefined,
        Base = Undefined,
        Full = FullRegistered,
        Applicant = 4,
        Both = 5,
        Lodger = 6,
        Developer = 7,
        UserRegistration = 8
    }
}
