namespace Ixledor.Dramevio.BusinessObjects.GlobalSettings
{
    using System.Runtime.Serialization;
    using Ixledor.Common.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings;

    /// <summary>
    /// Global Settings
    /// </summary>
    [DataContract]
    public class GlobalSettingPersonalData : BasePropertyChangedObject, IGlobalSettingPersonalData
    {
        /// <summary>
        /// Fields not set in the constructor keep their language defaults, so both marketing month
        /// values start as null.
        /// </summary>
        private bool _disableBirthDateYear;
        private bool _disableOriginalCvSubmission;
        private bool _disableApplicantPhotos;
        private bool _disableProtectedCharacteristicsSearch;
        private bool _applicantCommunicationOptIn;
        private bool _contactCommunicationOptIn;
        private bool _enableProfessionStartDate;
        private int? _applicantMarketingMonths;
        private int? _contactMarketingMonths;

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalSettingPersonalData"/> class.
        /// </summary>
        public GlobalSettingPersonalData()
        {
            // A DataContractSerializer does not run constructors, so these defaults apply only to
            // objects created with new, not to deserialized ones; a member absent from the payload
            // comes back as false or null, not these values.
            _disableBirthDateYear = false;
            _disableOriginalCvSubmission = false;
            _disableApplicantPhotos = false;
            _disableProtectedCharacteristicsSearch = false;
            _applicantCommunicationOptIn = false;
            // Contacts start opted in while applicants start opted out; changing either default
            // alters the opt-in state of new objects.
            _contactCommunicationOptIn = true;
            _enableProfessionStartDate = false;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [disable birth date year].
        /// </summary>
        /// <value>
        /// <c>true</c> if [disable birth date year]; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "DisableBirthDateYear")]
        public bool DisableBirthDateYear
        {
            get { return _disableBirthDateYear; }
            set
            {
                if (_disableBirthDateYear == value)
                {
                    return;
                }

                _disableBirthDateYear = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [disable original cv submission].
        /// </summary>
        /// <value>
        /// <c>true</c> if [disable original cv submission]; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "DisableOriginalCvSubmission")]
        public bool DisableOriginalCvSubmission
        {
            get { return _disableOriginalCvSubmission; }
            set
            {
                if (_disableOriginalCvSubmission == value)
                {
                    return;
                }

                _disableOriginalCvSubmission = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [disable Appplicant Photos].
        /// </summary>
        /// <value>
        /// <c>true</c> if [disable Appplicant Photos]; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "DisableApplicantPhotos")]
        public bool DisableApplicantPhotos
        {
            get { return _disableApplicantPhotos; }
            set
            {
                if (_disableApplicantPhotos == value)
                {
                    return;
                }

                _disableApplicantPhotos = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets whether the Protected Characteristics search should be disabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if Protected Characteristics search should be disabled; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "DisableProtectedCharacteristicsSearch")]
        public bool DisableProtectedCharacteristicsSearch
        {
            get { return _disableProtectedCharacteristicsSearch; }
            set
            {
                if (_disableProtectedCharacteristicsSearch == value)
                {
                    return;
                }

                _disableProtectedCharacteristicsSearch = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether applicants are marketing opted in.
        /// </summary>
        /// <value>
        ///   <c>true</c> if applicants should be marketing opted in by default otherwise <c>false</c>.
        /// </value>
        [DataMember(Name = "ApplicantMarketingOptIn")]
        public bool ApplicantMarketingOptIn
        {
            // The property name says Marketing while its field says Communication; the serialized
            // name follows the property.
            get { return _applicantCommunicationOptIn; }
            set
            {
                if (_applicantCommunicationOptIn == value)
                {
                    return;
                }

                _applicantCommunicationOptIn = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets the length in months to show optin for applicants
        /// </summary>
        /// <value>
        /// Number of marketing months.
        /// </value>
        [DataMember(Name = "ApplicantMarketingMonths")]
        public int? ApplicantMarketingMonths
        {
            get { return _applicantMarketingMonths; }
            set
            {
                // Nullable comparison treats null and null as equal and null against any number as
                // unequal, so moving between "no value" and 0 raises OnChanged.
                if (_applicantMarketingMonths == value)
                {
                    return;
                }

                // No range check is applied; zero or negative months are stored as given.
                _applicantMarketingMonths = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether contacts are marketing opted in.
        /// </summary>
        /// <value>
        ///   <c>true</c> if contacts should be marketing opted in by default otherwise <c>false</c>.
        /// </value>
        [DataMember(Name = "ContactMarketingOptIn")]
        public bool ContactMarketingOptIn
        {
            // Backed by _contactCommunicationOptIn, whose constructor default is true.
            get { return _contactCommunicationOptIn; }
            set
            {
                if (_contactCommunicationOptIn == value)
                {
                    return;
                }

                _contactCommunicationOptIn = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets the length in months to show optin for contacs
        /// </summary>
        /// <value>
        /// Number of marketing months.
        /// </value>
        [DataMember(Name = "ContactMarketingMonths")]
        public int? ContactMarketingMonths
        {
            get { return _contactMarketingMonths; }
            set
            {
                if (_contactMarketingMonths == value)
                {
                    return;
                }

                _contactMarketingMonths = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets a value indicating whether [enable profession start date].
        /// </summary>
        /// <value>
        /// <c>true</c> if [enable profession start date]; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "EnableProfessionStartDate")]
        public bool EnableProfessionStartDate
        {
            get { return _enableProfessionStartDate; }
            set
            {
                if (_enableProfessionStartDate == value)
                {
                    return;
                }

                _enableProfessionStartDate = value;
                OnChanged();
            }
        }
    }
}
