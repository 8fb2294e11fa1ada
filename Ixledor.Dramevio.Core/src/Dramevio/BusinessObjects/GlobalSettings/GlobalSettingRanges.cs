/*
 * Holds the global length, age, rate and salary limits plus a geolocation switch as a data
 * contract, with change notification through the base class's OnChanged. The constructor seeds the
 * minimum lengths and an age range of 5 to 70, while rates, salaries and the geolocation flag keep
 * their zero or false defaults. Most setters raise OnChanged only when the value differs from the
 * stored one, but MinimumJobTitleLength and MinimumCompanyNameLength raise it on every assignment.
 * No setter here checks that a value is non-negative or that a minimum stays at or below its
 * maximum.
 */
using System.Runtime.Serialization;

using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.BusinessObjects.GlobalSettings
{
    [DataContractAttribute]
    public class GlobalSettingRanges : BasePropertyChangedObject, IGlobalSettingRanges
    {
        private int _minimumPersonsAge;
        private int _maximumPersonsAge;
        private int _minimumCommentLength;
        private decimal _minimumRate;
        private decimal _maximumRate;
        private decimal _minimumSalary;
        private decimal _maximumSalary;
        private int _minimumPersonsTitleLength;
        private int _minimumPersonsFirstNameLength;
        private int _minimumPersonsLastNameLength;
        private int _minimumAddressLength;
        private bool _isGeoLocationRequired;
        private int _minimumPostCodeLength;
        private int _minimumJobTitleLength;
        private int _minimumCompanyNameLength;

        /// <summary>
        /// These defaults apply only to objects created with new. DataContractSerializer does not
        /// run constructors, so a missing MinimumJobTitleLength element reads as 0, not 3.
        /// </summary>
        public GlobalSettingRanges()
        {
            _minimumJobTitleLength = 3;
            // 0 equals the int default, so this line and the title and post code lines only make
            // the starting value explicit.
            _minimumAddressLength = 0;
            _minimumPersonsTitleLength = 0;
            _minimumPersonsFirstNameLength = 1;
            _minimumPersonsLastNameLength = 1;
            _minimumCompanyNameLength = 2;

            //Initial values
            _minimumCommentLength = 3;
            _minimumPostCodeLength = 0;
            // With the defaults the age pair is 5 and 70. The two values are separate fields, so
            // raising MinimumPersonsAge to 80 leaves MaximumPersonsAge at 70 with no error.
            _minimumPersonsAge = 5;
            _maximumPersonsAge = 70;
        }

        #region Implementation
        #region IGlobalSettingRanges Members

        //MinimumPersonsAge
        [DataMemberAttribute(Name = "MinimumPersonsAge")]
        public int MinimumPersonsAge
        {
            get { return _minimumPersonsAge; }
            set
            {
                // Each guarded setter in this class follows the same shape of compare, store, then
                // OnChanged, so setting 5 when the field is already 5 raises nothing.
                if (_minimumPersonsAge != value)
                {
                    _minimumPersonsAge = value;
                    OnChanged();
                }
            }
        }

        //MaximumPersonsAge
        [DataMemberAttribute(Name = "MaximumPersonsAge")]
        public int MaximumPersonsAge
        {
            get { return _maximumPersonsAge; }
            set
            {
                if (_maximumPersonsAge != value)
                {
                    _maximumPersonsAge = value;
                    OnChanged();
                }
            }
        }

        //MinimumCommentLength
        [DataMemberAttribute(Name = "MinimumCommentLength")]
        public int MinimumCommentLength
        {
            get { return _minimumCommentLength; }
            set
            {
                if (_minimumCommentLength != value)
                {
                    _minimumCommentLength = value;
                    OnChanged();
                }
            }
        }

        //MinimumRate
        [DataMemberAttribute(Name = "MinimumRate")]
        public decimal MinimumRate
        {
            get { return _minimumRate; }
            set
            {
                // Rates and salaries are decimal and get no constructor default, so all four start
                // at 0m on a new object.
                if (_minimumRate != value)
                {
                    _minimumRate = value;
                    OnChanged();
                }
            }
        }

        //MaximumRate
        [DataMemberAttribute(Name = "MaximumRate")]
        public decimal MaximumRate
        {
            get { return _maximumRate; }
            set
            {
                if (_maximumRate != value)
                {
                    _maximumRate = value;
                    OnChanged();
                }
            }
        }

        //MinimumSalary
        [DataMemberAttribute(Name = "MinimumSalary")]
        public decimal MinimumSalary
        {
            get { return _minimumSalary; }
            set
            {
                if (_minimumSalary != value)
                {
                    _minimumSalary = value;
                    OnChanged();
                }
            }
        }

        //MaximumSalary
        [DataMemberAttribute(Name = "MaximumSalary")]
        public decimal MaximumSalary
        {
            get { return _maximumSalary; }
            set
            {
                // Decimal equality compares numeric value, so replacing 100.0m with 100.00m counts
                // as no change.
                if (_maximumSalary != value)
                {
                    _maximumSalary = value;
                    OnChanged();
                }
            }
        }

        //MinimumPersonsTitleLength
        [DataMemberAttribute(Name = "MinimumPersonsTitleLength")]
        public int MinimumPersonsTitleLength
        {
            get { return _minimumPersonsTitleLength; }
            set
            {
                if (_minimumPersonsTitleLength != value)
                {
                    _minimumPersonsTitleLength = value;
                    OnChanged();
                }
            }
        }

        //MinimumPersonsFirstNameLength
        [DataMemberAttribute(Name = "MinimumPersonsFirstNameLength")]
        public int MinimumPersonsFirstNameLength
        {
            get { return _minimumPersonsFirstNameLength; }
            set
            {
                if (_minimumPersonsFirstNameLength != value)
                {
                    _minimumPersonsFirstNameLength = value;
                    OnChanged();
                }
            }
        }

        //MinimumPersonsLastNameLength
        [DataMemberAttribute(Name = "MinimumPersonsLastNameLength")]
        public int MinimumPersonsLastNameLength
        {
            get { return _minimumPersonsLastNameLength; }
            set
            {
                if (_minimumPersonsLastNameLength != value)
                {
                    _minimumPersonsLastNameLength = value;
                    OnChanged();
                }
            }
        }

        //MinimumAddressLength
        [DataMemberAttribute(Name = "MinimumAddressLength")]
        public int MinimumAddressLength
        {
            get { return _minimumAddressLength; }
            set
            {
                if (_minimumAddressLength != value)
                {
                    _minimumAddressLength = value;
                    OnChanged();
                }
            }
        }
        
        // IsGeoLocationRequired
        [DataMemberAttribute(Name = "IsGeoLocationRequired")]
        public bool IsGeoLocationRequired
        {
            get { return _isGeoLocationRequired; }
            set 
            {
                // The geolocation flag is the only boolean in this class; it starts false and
                // notifies only on a real change.
                if (_isGeoLocationRequired != value)
                {
                    _isGeoLocationRequired = value;
                    OnChanged(); 
                }
            }
        }
        
        //MinimumPostCodeLength
        [DataMemberAttribute(Name = "MinimumPostCodeLength")]
        public int MinimumPostCodeLength
        {
            get { return _minimumPostCodeLength; }
            set
            {
                if (_minimumPostCodeLength != value)
                {
                    _minimumPostCodeLength = value;
                    OnChanged();
                }
            }
        }

        // MinimumJobTitleLength
        [DataMemberAttribute(Name = "MinimumJobTitleLength")]
        public int MinimumJobTitleLength
        {
            get { return _minimumJobTitleLength; }
            set
            {
                // Unlike the guarded setters above, this one stores the value and calls OnChanged
                // every time, so assigning 3 to a field already at 3 still raises a change.
                _minimumJobTitleLength = value;
                OnChanged();
            }
        }

        /// <summary>
        /// With no explicit Name, the data member takes the property name, so it serializes as
        /// MinimumCompanyNameLength just like the named members.
        /// </summary>
        [DataMemberAttribute]
        public int MinimumCompanyNameLength
        {
            get { return _minimumCompanyNameLength; }
            set
            {
                // Also unguarded: every assignment raises OnChanged, whatever the previous value.
                _minimumCompanyNameLength = value;
                OnChanged();
            }
        }

        #endregion
        #endregion
    }
}
