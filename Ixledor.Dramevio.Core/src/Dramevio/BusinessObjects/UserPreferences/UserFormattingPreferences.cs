/*
 * Stores the user's currency, money, date and time format strings as a data contract, serialized
 * under the property names. Each setter compares the new value with the stored one and calls
 * OnChanged from the base class only on a real change, so assigning the same string again raises
 * nothing.
 */
using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
    [DataContract]
    public class UserFormattingPreferences : BaseUserPreferences, IUserFormattingPreferences
    {
        /// <summary>
        /// No constructor sets any of these fields, so every getter returns null until a value is
        /// assigned or deserialized.
        /// </summary>
        private string _currency;

        private string _money;

        private string _longDate;

        private string _shortDate;

        private string _time;

        [DataMember(Name = "Currency")]
        public string Currency
        {
            get => _currency;
            set
            {
                // Raises OnChanged only when the value actually differs, just as the other
                // formatting setters do.
                if (_currency == value) return;

                _currency = value;
                OnChanged();
            }
        }

        [DataMember(Name = "Money")]
        public string Money
        {
            get => _money;
            set
            {
                if (_money == value) return;

                _money = value;
                OnChanged();
            }
        }

        [DataMember(Name = "LongDate")]
        public string LongDate
        {
            get => _longDate;
            set
            {
                // String equality is ordinal and case-sensitive, so a change in letter case alone,
                // or replacing null with an empty string, still raises OnChanged.
                if (_longDate == value) return;

                _longDate = value;
                OnChanged();
            }
        }

        [DataMember(Name = "ShortDate")]
        public string ShortDate
        {
            get => _shortDate;
            set
            {
                if (_shortDate == value) return;

                _shortDate = value;
                OnChanged();
            }
        }

        [DataMember(Name = "Time")]
        public string Time
        {
            get => _time;
            set
            {
                if (_time == value) return;

                _time = value;
                OnChanged();
            }
        }
    }
}
