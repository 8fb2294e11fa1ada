/*
 * Records which applicant fields are required as ten boolean flags layered on the person-level
 * base class. Each property is a data-contract member with an explicit name. Its setter writes the
 * backing field and calls the inherited OnChanged only when the value differs, so equal writes are
 * silent. Every flag starts false until it is set.
 */
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Settings.MandatoryFields;

namespace Ixledor.Dramevio.BusinessObjects.MandatoryFields
{
    [DataContract]
    public class MandatoryFieldsApplicant : BaseMandatoryFieldPerson, IMandatoryFieldsApplicant
    {
        /// <summary>
        /// These private fields are not serialized themselves; the DataMember properties carry
        /// their values.
        /// </summary>
        private bool _isBirthDateRequired;
        private bool _isCvRequired;
        private bool _isDesiredPayRequired;
        private bool _isEmploymentRequired;
        private bool _isIndustryRequired;
        private bool _isLocationRequired;
        private bool _isSectorRequired;
        private bool _isWorkArrangementRequired;
        private bool _isWorkCapacityRequired;
        private bool _isWorkTypeRequired;

        /// <summary>
        /// The Name argument fixes the serialized key to the current property name, so renaming the
        /// property will not change stored data.
        /// </summary>
        [DataMember(Name = "IsWorkTypeRequired")]
        public bool IsWorkTypeRequired
        {
            get => _isWorkTypeRequired;
            set
            {
                // Comparing before assigning is what suppresses redundant notifications: setting
                // true when already true returns here.
                if (_isWorkTypeRequired == value)
                    return;

                // Assigning first and then calling OnChanged lets any handler read the updated
                // value.
                _isWorkTypeRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsWorkArrangementRequired")]
        public bool IsWorkArrangementRequired
        {
            get => _isWorkArrangementRequired;
            set
            {
                if (_isWorkArrangementRequired == value)
                    return;

                _isWorkArrangementRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsWorkCapacityRequired")]
        public bool IsWorkCapacityRequired
        {
            get => _isWorkCapacityRequired;
            set
            {
                if (_isWorkCapacityRequired == value)
                    return;

                _isWorkCapacityRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsBirthDateRequired")]
        public bool IsBirthDateRequired
        {
            get => _isBirthDateRequired;
            set
            {
                if (_isBirthDateRequired == value)
                    return;
                _isBirthDateRequired = value;
                OnChanged();
            }
        }

        /// <summary>
        /// A new flag needs its own backing field and this same check, store and notify sequence if
        /// it is to raise changes.
        /// </summary>
        [DataMember(Name = "IsCvRequired")]
        public bool IsCvRequired
        {
            get => _isCvRequired;
            set
            {
                if (_isCvRequired == value)
                    return;
                _isCvRequired = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Only a true or false requirement is kept here; no pay amount or range is stored in this
        /// class.
        /// </summary>
        [DataMember(Name = "IsDesiredPayRequired")]
        public bool IsDesiredPayRequired
        {
            get => _isDesiredPayRequired;
            set
            {
                if (_isDesiredPayRequired == value)
                    return;

                _isDesiredPayRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsSectorRequired")]
        public bool IsSectorRequired
        {
            get => _isSectorRequired;
            set
            {
                if (_isSectorRequired == value)
                    return;
                _isSectorRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsLocationRequired")]
        public bool IsLocationRequired
        {
            get => _isLocationRequired;
            set
            {
                if (_isLocationRequired == value)
                    return;
                _isLocationRequired = value;
                OnChanged();
            }
        }

        /// <summary>
        /// This is separate from the company-level IsIndustryRequired; each class keeps its own
        /// field.
        /// </summary>
        [DataMember(Name = "IsIndustryRequired")]
        public bool IsIndustryRequired
        {
            get => _isIndustryRequired;
            set
            {
                if (_isIndustryRequired == value)
                    return;
                _isIndustryRequired = value;
                OnChanged();
            }
        }

        /// <summary>
        /// As with the other flags, a serialized false cannot be told apart from a value that was
        /// never set, since both equal the default.
        /// </summary>
        [DataMember(Name = "IsEmploymentRequired")]
        public bool IsEmploymentRequired
        {
            get => _isEmploymentRequired;
            set
            {
                if (_isEmploymentRequired == value)
                    return;
                _isEmploymentRequired = value;
                OnChanged();
            }
        }
    }
}
