/*
 * Holds the user record's mandatory-field and credential settings: seven bool flags and seven int
 * thresholds. The thresholds cover user group and team counts, password length, password
 * character-class counts and login name length. The class builds on BaseMandatoryFieldPerson and
 * calls OnChanged after storing a new value. Thirteen of the fourteen setters compare the new
 * value with the stored one first. Each property is independent: no setter reads, clamps or
 * adjusts another, so related values such as password length and character counts are never
 * checked against each other.
 */
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Settings.MandatoryFields;

namespace Ixledor.Dramevio.BusinessObjects.MandatoryFields
{
    /// <summary>
    /// User settings, extending BaseMandatoryFieldPerson; most setters raise OnChanged only when
    /// the value actually changes.
    /// </summary>
    [DataContract]
    public class MandatoryFieldsUser : BaseMandatoryFieldPerson, IMandatoryFieldsUser
    {
        /// <summary>
        /// The DataMember Name sets the serialized key, so changing this string changes the
        /// contract even if the property name stays.
        /// </summary>
        [DataMember(Name = "IsBrandRequired")]
        public bool IsBrandRequired
        {
            get { return _isBrandRequired; }
            set
            {
                // Because of this comparison, assigning the same flag again leaves listeners
                // untouched; only a real flip from false to true or back calls OnChanged.
                if (_isBrandRequired == value)
                    return;

                _isBrandRequired = value;
                // The store comes before OnChanged, so a handler that reads the property gets the
                // new value.
                OnChanged();
            }
        }

        [DataMember(Name = "IsDepartmentRequired")]
        public bool IsDepartmentRequired
        {
            get { return _isDepartmentRequired; }
            set
            {
                if (_isDepartmentRequired == value)
                    return;

                _isDepartmentRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsDivisionRequired")]
        public bool IsDivisionRequired
        {
            get { return _isDivisionRequired; }
            set
            {
                if (_isDivisionRequired == value)
                    return;

                _isDivisionRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsHomeTelephoneRequired")]
        public bool IsHomeTelephoneRequired
        {
            get { return _isHomeTelephoneRequired; }
            set
            {
                if (_isHomeTelephoneRequired == value)
                    return;

                _isHomeTelephoneRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsMobileTelephoneRequired")]
        public bool IsMobileTelephoneRequired
        {
            get { return _isMobileTelephoneRequired; }
            set
            {
                if (_isMobileTelephoneRequired == value)
                    return;

                _isMobileTelephoneRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsDateOfBirthRequired")]
        public bool IsDateOfBirthRequired
        {
            get { return _isDateOfBirthRequired; }
            set
            {
                if (_isDateOfBirthRequired == value)
                    return;

                _isDateOfBirthRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsPhotoRequired")]
        public bool IsPhotoRequired
        {
            get { return _isPhotoRequired; }
            set
            {
                if (_isPhotoRequired == value)
                    return;

                _isPhotoRequired = value;
                OnChanged();
            }
        }


        /// <summary>
        /// Plain int, so zero is the default and no nullable "unset" state exists; no lower or
        /// upper bound is enforced.
        /// </summary>
        [DataMember(Name = "MinimumNumberOfUserGroupsRequired")]
        public int MinimumNumberOfUserGroupsRequired
        {
            get { return _minimumNumberOfUserGroupsRequired; }
            set
            {
                // For example, a fresh instance holds 0: assigning 0 returns at once, while
                // assigning 2 stores 2 and calls OnChanged once.
                if (_minimumNumberOfUserGroupsRequired == value)
                    return;

                _minimumNumberOfUserGroupsRequired = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Same as the user group minimum: defaults to zero and accepts any int, including
        /// negatives.
        /// </summary>
        [DataMember(Name = "MinimumNumberOfTeamsRequired")]
        public int MinimumNumberOfTeamsRequired
        {
            get { return _minimumNumberOfTeamsRequired; }
            set
            {
                // This is the same guard as the user group minimum, so assigning 0 to a fresh
                // instance raises nothing because 0 is already the default.
                if (_minimumNumberOfTeamsRequired == value)
                    return;

                _minimumNumberOfTeamsRequired = value;
                OnChanged();
            }
        }


        /// <summary>
        /// No check ties this to the character-class minimums below; for example, 2 uppercase plus
        /// 2 lowercase plus 2 numbers with a length of 4 can never be met.
        /// </summary>
        [DataMember(Name = "PasswordMinimumLength")]
        public int PasswordMinimumLength
        {
            get { return _passwordMinimumLength; }
            set
            {
                // Only the stored length is compared. For example, 8 to 8 returns early, while 8
                // to 10 stores 10 and notifies once, whatever the character-class counts hold.
                if (_passwordMinimumLength == value)
                    return;

                _passwordMinimumLength = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Counts are stored as given; negative values are not rejected here.
        /// </summary>
        [DataMember(Name = "PasswordMinimumNumberOfUppercaseCharacters")]
        public int PasswordMinimumNumberOfUppercaseCharacters
        {
            get { return _passwordMinimumNumberOfUppercaseCharacters; }
            set
            {
                // The check compares the old and new count exactly, so -1 replacing 0 counts as a
                // change and is stored.
                if (_passwordMinimumNumberOfUppercaseCharacters == value)
                    return;

                _passwordMinimumNumberOfUppercaseCharacters = value;
                OnChanged();
            }
        }

        [DataMember(Name = "PasswordMinimumNumberOfLowercaseCharacters")]
        public int PasswordMinimumNumberOfLowercaseCharacters
        {
            get { return _passwordMinimumNumberOfLowercaseCharacters; }
            set
            {
                // Like the uppercase count, this is compared only against its own stored value.
                if (_passwordMinimumNumberOfLowercaseCharacters == value)
                    return;

                _passwordMinimumNumberOfLowercaseCharacters = value;
                OnChanged();
            }
        }

        [DataMember(Name = "PasswordMinimumNumberOfNumbers")]
        public int PasswordMinimumNumberOfNumbers
        {
            get { return _passwordMinimumNumberOfNumbers; }
            set
            {
                // The same guard applies: a repeated value returns early, and a different one is
                // stored and then triggers OnChanged.
                if (_passwordMinimumNumberOfNumbers == value)
                    return;

                _passwordMinimumNumberOfNumbers = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Unlike its neighbours, this setter has no equality guard and raises OnChanged on every
        /// assignment.
        /// </summary>
        [DataMember(Name = "MinimumLoginNameLength")]
        public int MinimumLoginNameLength
        {
            get { return _minimumLoginNameLength; }
            set
            {
                // The value is stored and OnChanged is called every time. For example, assigning 6
                // when the value is already 6 still notifies.
                _minimumLoginNameLength = value;
                OnChanged();
            }
        }

        /// <summary>
        /// All fields start at false or 0, so a new instance requires no field and sets every
        /// threshold to zero until a setter is called.
        /// </summary>
        private bool _isBrandRequired;
        private bool _isDepartmentRequired;
        private bool _isDivisionRequired;
        private bool _isHomeTelephoneRequired;
        private bool _isMobileTelephoneRequired;
        private bool _isDateOfBirthRequired;
        private bool _isPhotoRequired;
        private int _minimumNumberOfUserGroupsRequired;
        private int _minimumNumberOfTeamsRequired;
        private int _passwordMinimumLength;
        private int _passwordMinimumNumberOfUppercaseCharacters;
        private int _passwordMinimumNumberOfLowercaseCharacters;
        private int _passwordMinimumNumberOfNumbers;
        private int _minimumLoginNameLength;
    }
}
