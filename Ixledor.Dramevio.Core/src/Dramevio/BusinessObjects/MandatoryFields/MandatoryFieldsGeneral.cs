/*
 * Holds the mandatory-field settings for employment, reference and trading-entity records and
 * answers validation questions against them. The settings are on/off flags and nullable minimum
 * lengths, each exposed as a serializable property. Every setter ignores a value equal to the
 * current one; otherwise it stores the value and calls the inherited OnChanged. The validation
 * methods only read these settings and the arguments passed in. Text lengths go to
 * StringExtension.IsMinimumLength, and date pairs go to
 * MandatoryFieldsHelper.GetStartEndDateValidationStatus, which yields a
 * StartEndDateValidationType. Most methods report an existing record (isNewRecord false) as valid
 * straight away, so the stricter rules mainly apply when a record is created.
 */
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Settings.MandatoryFields;
using Ixledor.Dramevio.Lib.Common;
using System;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessObjects.MandatoryFields
{
    /// <summary>
    /// Opt-in data contract: only the properties marked with DataMember are serialized, under the
    /// names given, and the private backing fields are not. A serializer that honours these
    /// attributes therefore restores state through the setters.
    /// </summary>
    [DataContract]
    public class MandatoryFieldsGeneral : BaseMandatoryFields, IMandatoryFieldsGeneral
    {
        #region private

        /// <summary>
        /// Flags for the employment record. A true value makes the matching validation method below
        /// demand a selection or a positive id, but only for the flags that a method reads.
        /// </summary>
        private bool _isEmploymentStartDateRequired;
        private bool _isEmploymentCompanyRequired;
        private bool _isEmploymentContactLinkRequired;
        private bool _isEmploymentDepartmentLinkRequired;
        private bool _isEmploymentJobTitleRequired;
        /// <summary>
        /// Nullable minimum lengths. Where a validation method reads one, a null value or a value
        /// of zero or less means no length check is made. A positive value is passed on to
        /// StringExtension.IsMinimumLength.
        /// </summary>
        private int? _employmentRoleDescriptionMinimumLength;
        private int? _employmentCompanyMinimumLength;
        private bool _isEmploymentCompanyLinkRequired;
        private int? _employmentContactMinimumLength;
        private bool _isEmploymentAddressLinkRequired;
        private int? _employmentDepartmentMinimumLength;
        private int? _employmentAddressMinimumLength;
        private bool _isEmploymentWorkCapacityRequired;
        private bool _isEmploymentSectorRequired;
        private bool _isEmploymentIndustryRequired;
        private bool _isEmploymentBusinessTypeRequired;
        private bool _isEmploymentJobFunctionRequired;

        /// <summary>
        /// Settings for the reference and trading-entity records, plus a few free-text minimums.
        /// _isReferenceLinkedCompanyRequired backs the public IsReferenceCompanyLinkRequired
        /// property.
        /// </summary>
        private bool _isReferenceLinkedEmploymentRequired;
        private bool _isReferenceDatesRequired;
        private bool _isReferenceLinkedCompanyRequired;
        private bool _isReferenceCompanyRequired;
        private int? _referenceJobTitleMinimumLength;
        private int? _referencePhoneNumberMinimumLength;
        private int? _referenceEmailAddressMinimumLength;
        private int? _referenceCompanyMinimumLength;
        private bool _isTradingEntityStartDateRequired;
        private bool _isTradingEntityTypeRequired;
        private int? _tradingEntityRegistrationNumberMinimumLength;
        private int? _tradingEntityVatRegistrationNumberMinimumLength;
        private int? _commentMinimumLength;
        private int? _rebateNotesMinimumLength;
        private int? _restrictionReasonMinimumLength;
        private int? _employmentJobTitleMinimumLength;
        private bool _isEmploymentWorkTypeRequired;
        #endregion

        #region public

        [DataMember(Name = "IsEmploymentJobTitleRequired")]
        public bool IsEmploymentJobTitleRequired
        {
            get
            {
                return _isEmploymentJobTitleRequired;
            }
            // Every setter in this class follows the same pattern. Assigning the value it already
            // holds returns at once, so OnChanged runs only on a real change. Setting true twice,
            // for example, raises OnChanged once.
            set
            {
                if (_isEmploymentJobTitleRequired == value) return;
                _isEmploymentJobTitleRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsEmploymentStartDateRequired")]
        public bool IsEmploymentStartDateRequired
        {
            get
            {
                return _isEmploymentStartDateRequired;
            }
            set
            {
                if (_isEmploymentStartDateRequired == value) return;
                _isEmploymentStartDateRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsEmploymentCompanyRequired")]
        public bool IsEmploymentCompanyRequired
        {
            get
            {
                return _isEmploymentCompanyRequired;
            }
            set
            {
                if (_isEmploymentCompanyRequired == value) return;
                _isEmploymentCompanyRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsEmploymentCompanyLinkRequired")]
        public bool IsEmploymentCompanyLinkRequired
        {
            get
            {
                return _isEmploymentCompanyLinkRequired;
            }
            set
            {
                if (_isEmploymentCompanyLinkRequired == value) return;
                _isEmploymentCompanyLinkRequired = value;
                OnChanged();
            }
        }

        /// <summary>
        /// For the nullable minimums the equality guard uses lifted comparison. Null equals null,
        /// and null against 5 counts as a change, so moving between "no minimum" and a number calls
        /// OnChanged.
        /// </summary>
        [DataMember(Name = "EmploymentCompanyMinimumLength")]
        public int? EmploymentCompanyMinimumLength
        {
            get
            {
                return _employmentCompanyMinimumLength;
            }
            set
            {
                if (_employmentCompanyMinimumLength == value) return;
                _employmentCompanyMinimumLength = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsEmploymentContactLinkRequired")]
        public bool IsEmploymentContactLinkRequired
        {
            get
            {
                return _isEmploymentContactLinkRequired;
            }
            set
            {
                if (_isEmploymentContactLinkRequired == value) return;
                _isEmploymentContactLinkRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "EmploymentContactMinimumLength")]
        public int? EmploymentContactMinimumLength
        {
            get
            {
                return _employmentContactMinimumLength;
            }
            set
            {
                if (_employmentContactMinimumLength == value) return;
                _employmentContactMinimumLength = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsEmploymentDepartmentLinkRequired")]
        public bool IsEmploymentDepartmentLinkRequired
        {
            get
            {
                return _isEmploymentDepartmentLinkRequired;
            }
            set
            {
                if (_isEmploymentDepartmentLinkRequired == value) return;
                _isEmploymentDepartmentLinkRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "EmploymentDepartmentMinimumLength")]
        public int? EmploymentDepartmentMinimumLength
        {
            get
            {
                return _employmentDepartmentMinimumLength;
            }
            set
            {
                if (_employmentDepartmentMinimumLength == value) return;
                _employmentDepartmentMinimumLength = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsEmploymentAddressLinkRequired")]
        public bool IsEmploymentAddressLinkRequired
        {
            get
            {
                return _isEmploymentAddressLinkRequired;
            }
            set
            {
                if (_isEmploymentAddressLinkRequired == value) return;
                _isEmploymentAddressLinkRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "EmploymentAddressMinimumLength")]
        public int? EmploymentAddressMinimumLength
        {
            get
            {
                return _employmentAddressMinimumLength;
            }
            set
            {
                if (_employmentAddressMinimumLength == value) return;
                _employmentAddressMinimumLength = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsEmploymentWorkCapacityRequired")]
        public bool IsEmploymentWorkCapacityRequired
        {
            get
            {
                return _isEmploymentWorkCapacityRequired;
            }
            set
            {
                if (_isEmploymentWorkCapacityRequired == value) return;
                _isEmploymentWorkCapacityRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsEmploymentSectorRequired")]
        public bool IsEmploymentSectorRequired
        {
            get
            {
                return _isEmploymentSectorRequired;
            }
            set
            {
                if (_isEmploymentSectorRequired == value) return;
                _isEmploymentSectorRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsEmploymentIndustryRequired")]
        public bool IsEmploymentIndustryRequired
        {
            get
            {
                return _isEmploymentIndustryRequired;
            }
            set
            {
                if (_isEmploymentIndustryRequired == value) return;
                _isEmploymentIndustryRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsEmploymentBusinessTypeRequired")]
        public bool IsEmploymentBusinessTypeRequired
        {
            get
            {
                return _isEmploymentBusinessTypeRequired;
            }
            set
            {
                if (_isEmploymentBusinessTypeRequired == value) return;
                _isEmploymentBusinessTypeRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsEmploymentJobFunctionRequired")]
        public bool IsEmploymentJobFunctionRequired
        {
            get
            {
                return _isEmploymentJobFunctionRequired;
            }
            set
            {
                if (_isEmploymentJobFunctionRequired == value) return;
                _isEmploymentJobFunctionRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "EmploymentRoleDescriptionMinimumLength")]
        public int? EmploymentRoleDescriptionMinimumLength
        {
            get
            {
                return _employmentRoleDescriptionMinimumLength;
            }
            set
            {
                if (_employmentRoleDescriptionMinimumLength == value) return;
                _employmentRoleDescriptionMinimumLength = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsReferenceLinkedEmploymentRequired")]
        public bool IsReferenceLinkedEmploymentRequired
        {
            get
            {
                return _isReferenceLinkedEmploymentRequired;
            }
            set
            {
                if (_isReferenceLinkedEmploymentRequired == value) return;
                _isReferenceLinkedEmploymentRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsReferenceDatesRequired")]
        public bool IsReferenceDatesRequired
        {
            get
            {
                return _isReferenceDatesRequired;
            }
            set
            {
                if (_isReferenceDatesRequired == value) return;
                _isReferenceDatesRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsReferenceCompanyRequired")]
        public bool IsReferenceCompanyRequired
        {
            get
            {
                return _isReferenceCompanyRequired;
            }
            set
            {
                if (_isReferenceCompanyRequired == value) return;
                _isReferenceCompanyRequired = value;
                OnChanged();
            }
        }

        /// <summary>
        /// The serialized name and the property name both say CompanyLink, while the backing field
        /// says LinkedCompany. IsReferenceCompanyValid reads this flag through the property.
        /// </summary>
        [DataMember(Name = "IsReferenceCompanyLinkRequired")]
        public bool IsReferenceCompanyLinkRequired
        {
            get
            {
                return _isReferenceLinkedCompanyRequired;
            }
            set
            {
                if (_isReferenceLinkedCompanyRequired == value) return;
                _isReferenceLinkedCompanyRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "ReferenceCompanyMinimumLength")]
        public int? ReferenceCompanyMinimumLength
        {
            get
            {
                return _referenceCompanyMinimumLength;
            }
            set
            {
                if (_referenceCompanyMinimumLength == value) return;
                _referenceCompanyMinimumLength = value;
                OnChanged();
            }
        }

        [DataMember(Name = "ReferenceJobTitleMinimumLength")]
        public int? ReferenceJobTitleMinimumLength
        {
            get
            {
                return _referenceJobTitleMinimumLength;
            }
            set
            {
                if (_referenceJobTitleMinimumLength == value) return;
                _referenceJobTitleMinimumLength = value;
                OnChanged();
            }
        }

        [DataMember(Name = "ReferencePhoneNumberMinimumLength")]
        public int? ReferencePhoneNumberMinimumLength
        {
            get
            {
                return _referencePhoneNumberMinimumLength;
            }
            set
            {
                if (_referencePhoneNumberMinimumLength == value) return;
                _referencePhoneNumberMinimumLength = value;
                OnChanged();
            }
        }

        [DataMember(Name = "ReferenceEmailAddressMinimumLength")]
        public int? ReferenceEmailAddressMinimumLength
        {
            get
            {
                return _referenceEmailAddressMinimumLength;
            }
            set
            {
                if (_referenceEmailAddressMinimumLength == value) return;
                _referenceEmailAddressMinimumLength = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsTradingEntityStartDateRequired")]
        public bool IsTradingEntityStartDateRequired
        {
            get
            {
                return _isTradingEntityStartDateRequired;
            }
            set
            {
                if (_isTradingEntityStartDateRequired == value) return;
                _isTradingEntityStartDateRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsTradingEntityTypeRequired")]
        public bool IsTradingEntityTypeRequired
        {
            get
            {
                return _isTradingEntityTypeRequired;
            }
            set
            {
                if (_isTradingEntityTypeRequired == value) return;
                _isTradingEntityTypeRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "TradingEntityRegistrationNumberMinimumLength")]
        public int? TradingEntityRegistrationNumberMinimumLength
        {
            get
            {
                return _tradingEntityRegistrationNumberMinimumLength;
            }
            set
            {
                if (_tradingEntityRegistrationNumberMinimumLength == value) return;
                _tradingEntityRegistrationNumberMinimumLength = value;
                OnChanged();
            }
        }

        [DataMember(Name = "TradingEntityVatRegistrationNumberMinimumLength")]
        public int? TradingEntityVatRegistrationNumberMinimumLength
        {
            get
            {
                return _tradingEntityVatRegistrationNumberMinimumLength;
            }
            set
            {
                if (_tradingEntityVatRegistrationNumberMinimumLength == value) return;
                _tradingEntityVatRegistrationNumberMinimumLength = value;
                OnChanged();
            }
        }

        [DataMember(Name = "CommentMinimumLength")]
        public int? CommentMinimumLength
        {
            get
            {
                return _commentMinimumLength;
            }
            set
            {
                if (_commentMinimumLength == value) return;
                _commentMinimumLength = value;
                OnChanged();
            }
        }

        [DataMember(Name = "RebateNotesMinimumLength")]
        public int? RebateNotesMinimumLength
        {
            get
            {
                return _rebateNotesMinimumLength;
            }
            set
            {
                if (_rebateNotesMinimumLength == value) return;
                _rebateNotesMinimumLength = value;
                OnChanged();
            }
        }

        [DataMember(Name = "RestrictionReasonMinimumLength")]
        public int? RestrictionReasonMinimumLength
        {
            get
            {
                return _restrictionReasonMinimumLength;
            }
            set
            {
                if (_restrictionReasonMinimumLength == value) return;
                _restrictionReasonMinimumLength = value;
                OnChanged();
            }
        }


        [DataMember(Name = "EmploymentJobTitleMinimumLength")]
        public int? EmploymentJobTitleMinimumLength
        {
            get
            {
                return _employmentJobTitleMinimumLength;
            }
            set
            {
                if (_employmentJobTitleMinimumLength == value) return;
                _employmentJobTitleMinimumLength = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsEmploymentWorkTypeRequired")]
        public bool IsEmploymentWorkTypeRequired
        {
            get
            {
                return _isEmploymentWorkTypeRequired;
            }
            set
            {
                if (_isEmploymentWorkTypeRequired == value) return;
                _isEmploymentWorkTypeRequired = value;
                OnChanged();
            }
        }

        #region Methods

        /// <summary>
        /// Validation for the company on an employment record, applied only to new records. The
        /// order of the checks decides the result, so reordering them changes outcomes.
        /// </summary>
        public bool IsCompanyValid(bool isNewRecord, int? companyId, string companyName)
        {
            if (!isNewRecord)
                return true;
            // A positive companyId short-circuits to valid only while IsEmploymentCompanyRequired
            // is set. A null id compares as false here. If the flag is false, a positive id falls
            // through to the checks below.
            if (IsEmploymentCompanyRequired && companyId > 0)
                return true;
            // When no link is demanded and the minimum is null or at most zero, nothing is
            // enforced. GetValueOrDefault turns a null minimum into 0, which passes this test.
            if (!IsEmploymentCompanyLinkRequired && EmploymentCompanyMinimumLength.GetValueOrDefault() <= 0)
                return true;
            // When a link is demanded but the first check did not accept an id, a typed name
            // cannot satisfy the rule. For example, IsEmploymentCompanyRequired false, link
            // required and companyId 5 reaches this line and returns false.
            if (IsEmploymentCompanyLinkRequired)
                return false;
            // Only a free-text company name with a positive minimum reaches this line. With a
            // minimum of 3, a name of "Ab" is measured against 3.
            return StringExtension.IsMinimumLength(companyName, EmploymentCompanyMinimumLength);
        }

        /// <summary>
        /// Validation for the employment contact on new records. Unlike the company check, a
        /// positive contactId is accepted without any flag.
        /// </summary>
        public bool IsContactValid(bool isNewRecord, int? contactId, string contactName)
        {
            if (!isNewRecord)
                return true;
            if (contactId > 0)
                return true;

            if (!IsEmploymentContactLinkRequired && EmploymentContactMinimumLength.GetValueOrDefault() <= 0)
                return true;

            // With both the company link and the contact link demanded, a contact without a
            // positive id fails outright.
            if (IsEmploymentCompanyLinkRequired && IsEmploymentContactLinkRequired)
                return false;

            // HasValue separates a null id from a non-positive one. With the company link demanded
            // and contactId 0 (not null), this check is skipped. The name length then decides the
            // result, unless the contact link is also demanded, in which case the check above has
            // already returned false.
            if (IsEmploymentCompanyLinkRequired && !contactId.HasValue)
                return false;

            return StringExtension.IsMinimumLength(contactName, EmploymentContactMinimumLength);
        }

        /// <summary>
        /// Validation for the department, with the same sequence as the contact check. It reads the
        /// department link flag and minimum but still depends on the company link flag.
        /// </summary>
        public bool IsDepartmentValid(bool isNewRecord, int? departmentId, string departmentName)
        {
            if (!isNewRecord)
                return true;
            if (departmentId > 0)
                return true;

            if (!IsEmploymentDepartmentLinkRequired && EmploymentDepartmentMinimumLength.GetValueOrDefault() <= 0)
                return true;

            // Both links demanded and no positive departmentId means a typed department name is
            // not enough.
            if (IsEmploymentCompanyLinkRequired && IsEmploymentDepartmentLinkRequired)
                return false;

            if (IsEmploymentCompanyLinkRequired && !departmentId.HasValue)
                return false;

            return StringExtension.IsMinimumLength(departmentName, EmploymentDepartmentMinimumLength);
        }

        /// <summary>
        /// Validation for the employment address, with the same sequence as the contact and
        /// department checks. A positive addressId always passes, and a typed address is judged by
        /// EmploymentAddressMinimumLength.
        /// </summary>
        public bool IsAddressValid(bool isNewRecord, int? addressId, string address)
        {
            if (!isNewRecord)
                return true;
            if (addressId > 0)
                return true;

            if (!IsEmploymentAddressLinkRequired && EmploymentAddressMinimumLength.GetValueOrDefault() <= 0)
                return true;

            // Both the company link and the address link demanded, with no positive addressId,
            // returns false before the text is looked at.
            if (IsEmploymentCompanyLinkRequired && IsEmploymentAddressLinkRequired)
                return false;

            if (IsEmploymentCompanyLinkRequired && !addressId.HasValue)
                return false;

            return StringExtension.IsMinimumLength(address, EmploymentAddressMinimumLength);
        }

        /// <summary>
        /// Validation for the job title on new records. It applies only when
        /// EmploymentJobTitleMinimumLength is set above zero.
        /// </summary>
        public bool IsEmploymentJobTitleValid(bool isNewRecord, string jobTitle)
        {
            if (!isNewRecord)
                return true;
            // Lifted comparison: a null minimum makes the > test false, so the negation returns
            // true. A minimum of 0 does the same, and a minimum of 4 falls through to the length
            // check.
            if (!(EmploymentJobTitleMinimumLength > 0))
                return true;
            return StringExtension.IsMinimumLength(jobTitle, EmploymentJobTitleMinimumLength);
        }

        /// <summary>
        /// Status of the employment start date. IsEmploymentStartDateRequired is passed as the
        /// required flag, and startDate as the date being judged.
        /// </summary>
        public StartEndDateValidationType EmploymentStartDateValidationStatus(bool isNewRecord, DateTime? startDate, DateTime? endDate)
        {
            var validationStatus = MandatoryFieldsHelper.GetStartEndDateValidationStatus(startDate, endDate, IsEmploymentStartDateRequired, startDate);

            // For an existing record every status other than Invalid becomes Valid. An existing
            // record with an end date before its start date can therefore still report Invalid,
            // while a missing start date does not.
            if (!isNewRecord && validationStatus != StartEndDateValidationType.Invalid)
                validationStatus = StartEndDateValidationType.Valid;

            return validationStatus;
        }

        /// <summary>
        /// Status of the employment end date. False is passed as the required flag, so whether the
        /// end date is mandatory never comes into it. Only the relation between the two dates can
        /// fail it.
        /// </summary>
        public StartEndDateValidationType EmploymentEndDateValidationStatus(bool isNewRecord, DateTime? startDate, DateTime? endDate)
        {
            var validationStatus = MandatoryFieldsHelper.GetStartEndDateValidationStatus(startDate, endDate, false, endDate);

            if (!isNewRecord && validationStatus != StartEndDateValidationType.Invalid)
                validationStatus = StartEndDateValidationType.Valid;

            return validationStatus;
        }

        /// <summary>
        /// Status of the trading-entity start date, gated by IsTradingEntityStartDateRequired.
        /// </summary>
        public StartEndDateValidationType TradingEntityStartDateValidationStatus(bool isNewRecord, DateTime? startDate, DateTime? endDate)
        {
            var validationStatus = MandatoryFieldsHelper.GetStartEndDateValidationStatus(startDate, endDate, IsTradingEntityStartDateRequired, startDate);

            // Only Mandatory is relaxed for existing records. Every other status the helper
            // returns, Invalid included, passes through unchanged. This differs from the
            // employment version, which turns every non-Invalid status into Valid.
            if (validationStatus == StartEndDateValidationType.Mandatory && !isNewRecord)
                validationStatus = StartEndDateValidationType.Valid;

            return validationStatus;
        }

        /// <summary>
        /// The trading-entity end date is checked directly, without the helper. It is Invalid only
        /// when both dates are present and the end is strictly earlier. Equal dates, or either date
        /// missing, give Valid.
        /// </summary>
        public StartEndDateValidationType TradingEntityEndDateValidationStatus(bool isNewRecord, DateTime? startDate, DateTime? endDate)
        {
            if (endDate.HasValue && startDate.HasValue && endDate < startDate)
                return StartEndDateValidationType.Invalid;
            return StartEndDateValidationType.Valid;
        }
        /// <summary>
        /// Validation for the role description, checked against
        /// EmploymentRoleDescriptionMinimumLength on new records.
        /// </summary>
        public bool IsEmploymentJobDescriptionValid(bool isNewRecord, string jobDescription)
        {
            if (!isNewRecord)
                return true;
            if (!(EmploymentRoleDescriptionMinimumLength > 0))
                return true;
            // Reading .Value is reached only after the > 0 test above has confirmed the minimum is
            // non-null and positive. That test is what keeps this call from throwing.
            return jobDescription.IsMinimumLength(EmploymentRoleDescriptionMinimumLength.Value);
        }

        /// <summary>
        /// Validation for the business type on new records. When the flag is set, the list item id
        /// must be positive, and a null id compares as false and fails.
        /// </summary>
        public bool IsEmploymentBusinessTypeValid(bool isNewRecord, int? businessTypeListItemId)
        {
            if (!isNewRecord)
                return true;

            if (IsEmploymentBusinessTypeRequired)
                return businessTypeListItemId > 0;

            return true;
        }

        /// <summary>
        /// Same rule for the job function list item: required means a positive id, and a null or
        /// zero id fails.
        /// </summary>
        public bool IsEmploymentJobFunctionValid(bool isNewRecord, int? jobFunctionListItemId)
        {
            if (!isNewRecord)
                return true;

            if (IsEmploymentJobFunctionRequired)
                return jobFunctionListItemId > 0;

            return true;
        }

        /// <summary>
        /// Same rule for career level, gated by the IsCareerLevelRequired flag rather than a field
        /// of this class.
        /// </summary>
        public bool IsEmploymentCareerLevelValid(bool isNewRecord, int? careerLevelListItemId)
        {
            if (!isNewRecord)
                return true;

            if (IsCareerLevelRequired)
                return careerLevelListItemId > 0;

            return true;
        }

        /// <summary>
        /// Same rule for the industry list item, gated by IsEmploymentIndustryRequired.
        /// </summary>
        public bool IsEmploymentIndustryValid(bool isNewRecord, int? industryListItemId)
        {
            if (!isNewRecord)
                return true;

            if (IsEmploymentIndustryRequired)
                return industryListItemId > 0;

            return true;
        }

        /// <summary>
        /// A new record fails only when work capacity is required and the value equals
        /// WorkCapacity.None. Any other enum value passes.
        /// </summary>
        public bool IsEmploymentWorkCapacityValid(bool isNewRecord, WorkCapacity workCapacity)
        {
            if (!isNewRecord)
                return true;

            return !IsEmploymentWorkCapacityRequired || !(workCapacity == WorkCapacity.None);
        }

        /// <summary>
        /// Mirrors the work-capacity rule for the business sector. BusinessSector.None is the one
        /// value rejected when IsEmploymentSectorRequired is set.
        /// </summary>
        public bool IsEmploymentBusinessSectorValid(bool isNewRecord, BusinessSector businessSector)
        {
            if (!isNewRecord)
                return true;

            return !IsEmploymentSectorRequired || businessSector != BusinessSector.None;
        }

        /// <summary>
        /// Validation for the reference's placement link. It takes no isNewRecord, so the rule
        /// applies to new and existing references alike. When the flag is set, only a positive
        /// placementId passes.
        /// </summary>
        public bool IsReferencePlacementLinkValid(int? placementId)
        {
            if (!IsReferenceLinkedEmploymentRequired) return true;
            if (placementId > 0) return true;
            return false;
        }

        public bool IsReferenceContactValid(int? companyContactId, string contactName)
        {
            return true;
        }

        /// <summary>
        /// Validation for the reference company. It has the same step order as IsCompanyValid but
        /// uses the reference flags and ReferenceCompanyMinimumLength, and has no new-record gate.
        /// A positive companyId short-circuits only while IsReferenceCompanyRequired is set.
        /// </summary>
        public bool IsReferenceCompanyValid(int? companyId, string companyName)
        {
            if (IsReferenceCompanyRequired && companyId > 0)
                return true;
            if (!IsReferenceCompanyLinkRequired && ReferenceCompanyMinimumLength.GetValueOrDefault() <= 0)
                return true;
            // When the link is demanded and the first check did not accept an id, the company name
            // is not considered.
            if (IsReferenceCompanyLinkRequired)
                return false;
            return StringExtension.IsMinimumLength(companyName, ReferenceCompanyMinimumLength);
        }

        /// <summary>
        /// Status of the reference start date. IsReferenceDatesRequired covers both dates.
        /// </summary>
        public StartEndDateValidationType ReferenceStartDateValidationStatus(bool isNewRecord, DateTime? startDate, DateTime? endDate)
        {
            var validationStatus = MandatoryFieldsHelper.GetStartEndDateValidationStatus(startDate, endDate, IsReferenceDatesRequired, startDate);

            // As in the trading-entity version, only Mandatory is relaxed for existing records, so
            // an Invalid date relation still shows.
            if (!isNewRecord && validationStatus == StartEndDateValidationType.Mandatory)
                validationStatus = StartEndDateValidationType.Valid;

            return validationStatus;
        }

        /// <summary>
        /// Status of the reference end date. The same IsReferenceDatesRequired flag is passed with
        /// endDate as the judged date. With no isNewRecord argument, no status is relaxed for
        /// existing references.
        /// </summary>
        public StartEndDateValidationType ReferenceEndDateValidationStatus(DateTime? startDate, DateTime? endDate)
        {
            return MandatoryFieldsHelper.GetStartEndDateValidationStatus(startDate, endDate, IsReferenceDatesRequired, endDate);
        }

        /// <summary>
        /// Like IsReferencePlacementLinkValid but gated on isNewRecord as well. An existing
        /// reference passes even when the link flag is set.
        /// </summary>
        public bool IsReferenceEmploymentRecordValid(bool isNewRecord, int? placementId)
        {
            bool employmentRecordRequired = isNewRecord && IsReferenceLinkedEmploymentRequired;
            if (!employmentRecordRequired)
                return true;
            if (placementId > 0)
                return true;
            return false;
        }

        public bool IsReferenceJobTitleValid(bool isNewRecord, string jobTitle)
        {
            // The length checks on the reference's job title, email and phone number run only for
            // new records with a positive minimum. The > 0 test also guarantees that the .Value
            // read below is non-null.
            if (isNewRecord && ReferenceJobTitleMinimumLength > 0)
            {
                return jobTitle.IsMinimumLength(ReferenceJobTitleMinimumLength.Value);
            }

            return true;
        }

        /// <summary>
        /// Same pattern for the email address, using ReferenceEmailAddressMinimumLength.
        /// </summary>
        public bool IsReferenceEmailValid(bool isNewRecord, string emailAddress)
        {
            if (isNewRecord && ReferenceEmailAddressMinimumLength > 0)
            {
                return emailAddress.IsMinimumLength(ReferenceEmailAddressMinimumLength.Value);
            }

            return true;
        }

        /// <summary>
        /// Same pattern for the phone number, using ReferencePhoneNumberMinimumLength.
        /// </summary>
        public bool IsReferencePhoneValid(bool isNewRecord, string phoneNumber)
        {
            if (isNewRecord && ReferencePhoneNumberMinimumLength > 0)
            {
                return phoneNumber.IsMinimumLength(ReferencePhoneNumberMinimumLength.Value);
            }

            return true;
        }

        /// <summary>
        /// Existing records pass. For new records the nullable minimum is passed straight to the
        /// IsMinimumLength extension overload with no &gt; 0 test first, so how a null or zero
        /// minimum is treated is left to that method.
        /// </summary>
        public bool IsTradeRegistrationNumberValid(bool isNewRecord, string registrationNumber)
        {
            return !isNewRecord || registrationNumber.IsMinimumLength(TradingEntityRegistrationNumberMinimumLength);
        }

        #endregion
        #endregion

        #region Ctors

        /// <summary>
        /// The parameterless constructor leaves every flag false and every minimum null.
        /// </summary>
        public MandatoryFieldsGeneral()
        {
        }

        #endregion
    }
}
