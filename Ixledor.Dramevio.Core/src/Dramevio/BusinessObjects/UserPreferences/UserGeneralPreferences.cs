using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;
using Ixledor.Dramevio.Lib.Common;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
    [DataContract]
    public class UserGeneralPreferences : BaseUserPreferences, IUserGeneralPreferences
    {
        private int? _defaultCountryCodeId;
        private int _defaultCurrencyId;
        private DistanceType _distanceType;
        private bool _placesRetainedPeople;

        /// <summary>
        /// The country whose dialling rules apply to phone numbers entered without one; null means
        /// none is set.
        /// </summary>
        [DataMember(Name = "DefaultCountryCodeId")]
        public int? DefaultCountryCodeId
        {
            get => _defaultCountryCodeId;
            set
            {
                if (_defaultCountryCodeId == value) return;

                _defaultCountryCodeId = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Zero means none is set and the system's default currency applies.
        /// </summary>
        [DataMember(Name = "DefaultCurrencyId")]
        public int DefaultCurrencyId
        {
            get => _defaultCurrencyId;
            set
            {
                if (_defaultCurrencyId == value) return;

                _defaultCurrencyId = value;
                OnChanged();
            }
        }

        [DataMember(Name = "DistanceType")]
        public DistanceType DistanceType
        {
            get => _distanceType;
            set
            {
                if (_distanceType == value) return;

                _distanceType = value;
                OnChanged();
            }
        }

        [DataMember(Name = "PlacesRetainedPeople")]
        public bool PlacesRetainedPeople
        {
            get => _placesRetainedPeople;
            set
            {
                if (_placesRetainedPeople == value) return;

                _placesRetainedPeople = value;
                OnChanged();
            }
        }
    }
}
