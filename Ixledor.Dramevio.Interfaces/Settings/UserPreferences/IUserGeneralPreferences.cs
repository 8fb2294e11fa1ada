using System;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Settings.UserPreferences
{
    public interface IUserGeneralPreferences
    {
            /// <summary>
        /// The country whose dialling rules apply to phone numbers entered without one; null means
        /// none is set.
        /// </summary>
        int? DefaultCountryCodeId { get; set; }
        /// <summary>
        /// Zero means none is set and the system's default currency applies.
        /// </summary>
        int DefaultCurrencyId { get; set; }
        bool PlacesRetainedPeople { get; set; }
        DistanceType DistanceType { get; set; }
}
}
