/*
 * Holds default settings: nullable method ids for the phone, email and URL entries of applicants,
 * companies and contacts (plus mobile for applicants and contacts), a measurement unit, a person
 * exclusion type, a default comment type, and default names for documents, a starting base rate
 * and a main work shift. The constructor seeds the five names; every other field starts at its
 * type's default, so the ids begin null. Each property setter compares the new value with the
 * stored one and returns early when they are equal, so the inherited OnChanged runs only on an
 * actual change.
 */
using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.People;

namespace Ixledor.Dramevio.BusinessObjects.GlobalSettings
{ 
    [DataContract]
    public class GlobalSettingDefaults : BasePropertyChangedObject, IGlobalSettingDefaults
    {
        /// <summary>
        /// The method ids are int?, so null is a distinct stored state; with lifted equality a
        /// setter treats null == null as equal and 3 == null as different, so clearing an id that
        /// is already null raises no notification.
        /// </summary>
        private int? _applicantEmailMethodId;
        private int? _applicantPhoneMethodId;
        private int? _applicantUrlMethodId;

        private int? _companyPhoneMethodId;
        private int? _companyEmailMethodId;
        private int? _companyUrlMethodId;

        private int? _contactEmailMethodId;
        private int? _contactPhoneMethodId;
        private int? _contactMobileMethodId;
        private int? _contactUrlMethodId;

        /// <summary>
        /// Neither this nor _personExclusionType is seeded by the constructor, so both start at
        /// their type's default value until a setter runs.
        /// </summary>
        private Measurement _defaultMeasurementUnits;
        private string _originalCvDefaultDocumentName;

        private PersonExclusionType _personExclusionType;
        private string _profileImageDefaultDocumentName;
        private string _companyLogoDefaultDocumentName;

        private int? _applicantMobileMethodId;

        private string _startingBaseRateName;
        private string _mainWorkShiftName;

        private int? _defaultCommentType;

        /// <summary>
        /// The first three names are assigned through their properties, and since each differs from
        /// the null field, each calls OnChanged while the object is still being built. The last two
        /// are written straight to the fields and raise nothing, so moving a line from one form to
        /// the other changes which notifications fire during construction.
        /// </summary>
        public GlobalSettingDefaults()
        {
            OriginalCvDefaultDocumentName = "Original CV";
            ProfileImageDefaultDocumentName = "Profile Image";
            CompanyLogoDefaultDocumentName = "Company Logo";
            _startingBaseRateName = "Starting Base Rate";
            _mainWorkShiftName = "Standard Shift";
        }


        /// <summary>
        /// Every setter below follows this guard: a value equal to the stored one returns before
        /// the write, so assigning 5 twice in a row calls OnChanged once in total.
        /// </summary>
        [DataMember(Name = "CompanyPhoneMethodId")]
        public int? CompanyPhoneMethodId
        {
            get { return _companyPhoneMethodId; }
            set
            {
                if (_companyPhoneMethodId == value) return;
                _companyPhoneMethodId = value;
                OnChanged();
            }
        }
        [DataMember(Name = "CompanyEmailMethodId")]
        public int? CompanyEmailMethodId
        {
            get { return _companyEmailMethodId; }
            set
            {
                if (_companyEmailMethodId == value) return;
                _companyEmailMethodId = value;
                OnChanged();
            }
        }
        [DataMember(Name = "CompanyUrlMethodId")]
        public int? CompanyUrlMethodId
        {
            get { return _companyUrlMethodId; }
            set
            {
                if (_companyUrlMethodId == value) return;
                _companyUrlMethodId = value;
                OnChanged();
            }
        }

        [DataMember(Name = "ContactPhoneMethodId")]
        public int? ContactPhoneMethodId
        {
            get { return _contactPhoneMethodId; }
            set
            {
                if (_contactPhoneMethodId == value) return;
                _contactPhoneMethodId = value;
                OnChanged();
            }
        }
        [DataMember(Name = "ContactMobileMethodId")]
        public int? ContactMobileMethodId
        {
            get { return _contactMobileMethodId; }
            set
            {
                if (_contactMobileMethodId == value) return;
                _contactMobileMethodId = value;
                OnChanged();
            }
        }
        [DataMember(Name = "ContactEmailMethodId")]
        public int? ContactEmailMethodId
        {
            get { return _contactEmailMethodId; }
            set
            {
                if (_contactEmailMethodId == value) return;
                _contactEmailMethodId = value;
                OnChanged();
            }
        }
        [DataMember(Name = "ContactUrlMethodId")]
        public int? ContactUrlMethodId
        {
            get { return _contactUrlMethodId; }
            set
            {
                if (_contactUrlMethodId == value) return;
                _contactUrlMethodId = value;
                OnChanged();
            }
        }
        [DataMember(Name = "ApplicantPhoneMethodId")]
        public int? ApplicantPhoneMethodId
        {
            get { return _applicantPhoneMethodId; }
            set
            {
                if (_applicantPhoneMethodId == value) return;
                _applicantPhoneMethodId = value;
                OnChanged();
            }
        }
        [DataMember(Name = "ApplicantMobileMethodId")]
        public int? ApplicantMobileMethodId
        {
            get { return _applicantMobileMethodId; }
            set
            {
                if (_applicantMobileMethodId == value) return;
                _applicantMobileMethodId = value;
                OnChanged();
            }
        }

        [DataMember(Name = "ApplicantEmailMethodId")]
        public int? ApplicantEmailMethodId
        {
            get { return _applicantEmailMethodId; }
            set
            {
                if (_applicantEmailMethodId == value) return;
                _applicantEmailMethodId = value;
                OnChanged();
            }
        }
        [DataMember(Name = "ApplicantUrlMethodId")]
        public int? ApplicantUrlMethodId
        {
            get { return _applicantUrlMethodId; }
            set
            {
                if (_applicantUrlMethodId == value) return;
                _applicantUrlMethodId = value;
                OnChanged();
            }
        }
        [DataMember(Name = "DefaultMeasurementUnits")]
        public Measurement DefaultMeasurementUnits
        {
            get { return _defaultMeasurementUnits; }
            set
            {
                if (_defaultMeasurementUnits == value) return;
                _defaultMeasurementUnits = value;
                OnChanged();
            }
        }
        /// <summary>
        /// String == compares content ordinally and case-sensitively, so setting "Original CV"
        /// again is a no-op, while "original cv" counts as a change and notifies.
        /// </summary>
        [DataMember(Name = "OriginalCvDefaultDocumentName")]
        public string OriginalCvDefaultDocumentName
        {
            get { return _originalCvDefaultDocumentName; }
            set
            {
                if (_originalCvDefaultDocumentName == value) return;
                _originalCvDefaultDocumentName = value;
                OnChanged();
            }
        }
        [DataMember(Name = "ProfileImageDefaultDocumentName")]
        public string ProfileImageDefaultDocumentName
        {
            get { return _profileImageDefaultDocumentName; }
            set
            {
                if (_profileImageDefaultDocumentName == value) return;
                _profileImageDefaultDocumentName = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Unlike its neighbours, this property has no DataMember attribute, so under the class's
        /// DataContract opt-in it is not among the serialized members and its value does not travel
        /// with the serialized object.
        /// </summary>
        public string CompanyLogoDefaultDocumentName
        {
            get { return _companyLogoDefaultDocumentName; }
            set
            {
                if (_companyLogoDefaultDocumentName == value) return;
                _companyLogoDefaultDocumentName = value;
                OnChanged();
            }
        }
        [DataMember(Name = "PersonExclusionType")]
        public PersonExclusionType PersonExclusionType
        {
            get { return _personExclusionType; }
            set
            {
                // The guard reads through the PersonExclusionType getter rather than the field;
                // the getter returns the field unchanged, so the check behaves like the other
                // setters.
                if (PersonExclusionType == value) return;
                _personExclusionType = value;
                OnChanged();
            }
        }
        [DataMember(Name = "StartingBaseRateName")]
        public string StartingBaseRateName
        {
            get { return _startingBaseRateName; }
            set
            {
                if (_startingBaseRateName == value) return;
                _startingBaseRateName = value;
                OnChanged();
            }
        }
        [DataMember(Name = "MainWorkShiftName")]
        public string MainWorkShiftName
        {
            get { return _mainWorkShiftName; }
            set
            {
                if (_mainWorkShiftName == value) return;
                _mainWorkShiftName = value;
                OnChanged();
            }
        }
        /// <summary>
        /// Stored as int? like the method ids, so the same lifted-equality rules apply to null.
        /// </summary>
        [DataMember(Name = "DefaultCommentType")]
        public int? DefaultCommentType
        {
            get { return _defaultCommentType; }
            set
            {
                if (_defaultCommentType == value) return;
                _defaultCommentType = value;
                OnChanged();
            }
        }
    }
}
