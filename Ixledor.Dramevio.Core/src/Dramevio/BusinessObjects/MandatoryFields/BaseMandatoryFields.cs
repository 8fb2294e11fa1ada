/*
 * Holds the serializable mandatory-field settings shared across record types and checks entered
 * form values against them. Each flag and minimum length sits behind a setter that stores only a
 * changed value and then calls OnChanged. Keyword and custom-field requirements live in two
 * observable collections, exposed as copied arrays for serialization and as the live collections
 * through the interface. The communication and address checks read the flags together with the
 * either/all options to decide whether a set of entries passes; the address group check chooses
 * between an any-part and an all-parts check. The removal helpers rebuild the arrays and mark the
 * object changed.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;

using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Settings;
using Ixledor.Dramevio.Interfaces.Settings.MandatoryFields;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Communications;

namespace Ixledor.Dramevio.BusinessObjects.MandatoryFields {
    [DataContract]
    public class BaseMandatoryFields : BasePropertyChangedObject, IBaseMandatoryFields {
        bool _isAccessGroupRequired;

        MandatoryFieldEitherAllOption _addressOption = MandatoryFieldEitherAllOption.Any;

        MandatoryFieldEitherAllOption _communicationOption;

        bool _isCategoryRequired;

        /// <summary>
        /// Post code, location and address text (minimum length 1) all start as required, so a new
        /// instance reports IsAnyPartOfAddressMandatory as true until they are switched off.
        /// </summary>
        bool _isPostCodeRequired = true;

        bool _isAddressLocationRequired = true;

        bool _isSourceRequired;

        bool _isStatusRequired;

        bool _isTypeRequired;

        /// <summary>
        /// The array properties read from and refill this same collection instance, while the
        /// explicit interface property can replace the instance outright.
        /// </summary>
        ObservableCollection<IMandatoryRecordAssignmentItem> _keywords;

        ObservableCollection<IMandatoryRecordAssignmentItem> _customFields;

        int _minimumRecordGroups;

        bool _isTelephoneNumberRequired;

        bool _isWebAddressRequired;

        bool _isEmailAddressRequired;

        int? _minimumNumberOfKeywords;

        /// <summary>
        /// A null or non-positive value makes address text count as not required in the checks and
        /// the count below, because the lifted &gt; 0 comparison is false for null.
        /// </summary>
        int? _addressTextMinimumLength = 1;

        bool _isCareerLevelRequired;

        bool _isAssigneeRequired;

        int? _quickNoteMinimumLength;

        int? _summaryMinimumLength;

        bool _isJobFunctionRequired;

        bool _isWorkArrangementRequired;

        int? _jobTitleMinimumLength;

        bool _isRecruitsForRequired;

        public BaseMandatoryFields() {
            // Both collections start empty here, so the array properties and removal helpers have
            // a collection to work on; only the explicit interface setters replace them later.
            _keywords = new ObservableCollection<IMandatoryRecordAssignmentItem>();
            _customFields = new ObservableCollection<IMandatoryRecordAssignmentItem>();
            // This overwrites the Any initializer on the field, so a new instance starts with the
            // enum's zero value for both the address and the communication option.
            _addressOption = default(MandatoryFieldEitherAllOption);
            _communicationOption = default(MandatoryFieldEitherAllOption);
        }

        /// <summary>
        /// Each read builds a new array by casting every item to MandatoryRecordAssignmentItem,
        /// which throws if the collection holds another implementation of the interface; editing
        /// the returned array changes nothing until it is assigned back. Assigning clears and
        /// refills the existing collection instead of replacing it, so subscribers to that
        /// collection stay attached, and no OnChanged is raised.
        /// </summary>
        [DataMember(Name = "CustomFields")]
        public MandatoryRecordAssignmentItem[] CustomFields {
            get {
                return _customFields.Cast<MandatoryRecordAssignmentItem>().ToArray();
            }

            set {
                _customFields.Clear();
                _customFields.AddRange(value, false);
            }
        }

        /// <summary>
        /// Same copy-out and refill behaviour as CustomFields, applied to the keyword collection.
        /// </summary>
        [DataMember(Name = "Keywords")]
        public MandatoryRecordAssignmentItem[] Keywords {
            get {
                return _keywords.Cast<MandatoryRecordAssignmentItem>().ToArray();
            }

            set {
                _keywords.Clear();
                _keywords.AddRange(value, false);
            }
        }

        /// <summary>
        /// Like every flag and length below, this setter returns early on an equal value, so
        /// OnChanged fires only on a real change.
        /// </summary>
        [DataMember(Name = "IsTypeRequired")]
        public bool IsTypeRequired {
            get {
                return _isTypeRequired;
            }

            set {
                if(_isTypeRequired == value) {
                    return;
                }

                _isTypeRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsStatusRequired")]
        public bool IsStatusRequired {
            get {
                return _isStatusRequired;
            }

            set {
                if(_isStatusRequired == value) {
                    return;
                }

                _isStatusRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsCategoryRequired")]
        public bool IsCategoryRequired {
            get {
                return _isCategoryRequired;
            }

            set {
                if(_isCategoryRequired == value) {
                    return;
                }

                _isCategoryRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "JobTitleMinimumLength")]
        public int? JobTitleMinimumLength {
            get {
                return _jobTitleMinimumLength;
            }

            set {
                if(_jobTitleMinimumLength == value) {
                    return;
                }

                _jobTitleMinimumLength = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsSourceRequired")]
        public bool IsSourceRequired {
            get {
                return _isSourceRequired;
            }

            set {
                if(_isSourceRequired == value) {
                    return;
                }

                _isSourceRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "MinimumRecordGroups")]
        public int MinimumRecordGroups {
            get {
                return _minimumRecordGroups;
            }

            set {
                if(_minimumRecordGroups == value) {
                    return;
                }

                _minimumRecordGroups = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsAccessGroupRequired")]
        public bool IsAccessGroupRequired {
            get {
                return _isAccessGroupRequired;
            }

            set {
                if(_isAccessGroupRequired == value) {
                    return;
                }

                _isAccessGroupRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "MinimumNumberOfKeywords")]
        public int? MinimumNumberOfKeywords {
            get {
                return _minimumNumberOfKeywords;
            }

            set {
                if(_minimumNumberOfKeywords == value) {
                    return;
                }

                _minimumNumberOfKeywords = value;
                OnChanged();
            }
        }

        [DataMember(Name = "CommunicationOption")]
        public MandatoryFieldEitherAllOption CommunicationOption {
            get {
                return _communicationOption;
            }

            set {
                if(_communicationOption == value) {
                    return;
                }

                _communicationOption = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsTelephoneNumberRequired")]
        public bool IsTelephoneNumberRequired {
            get {
                return _isTelephoneNumberRequired;
            }

            set {
                if(_isTelephoneNumberRequired == value) {
                    return;
                }

                _isTelephoneNumberRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsWebAddressRequired")]
        public bool IsWebAddressRequired {
            get {
                return _isWebAddressRequired;
            }

            set {
                if(_isWebAddressRequired == value) {
                    return;
                }

                _isWebAddressRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsEmailAddressRequired")]
        public bool IsEmailAddressRequired {
            get {
                return _isEmailAddressRequired;
            }

            set {
                if(_isEmailAddressRequired == value) {
                    return;
                }

                _isEmailAddressRequired = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Left out of serialization because it is derived: it is true when at least one of the
        /// three communication flags is set, the same test as HasAnyCommunicationRequired.
        /// </summary>
        [IgnoreDataMember]
        public bool IsAnyCommunicationMandatory {
            get {
                return IsTelephoneNumberRequired || IsEmailAddressRequired || IsWebAddressRequired;
            }
        }

        [DataMember(Name = "AddressOption")]
        public MandatoryFieldEitherAllOption AddressOption {
            get {
                return _addressOption;
            }

            set {
                if(_addressOption == value) {
                    return;
                }

                _addressOption = value;
                OnChanged();
            }
        }

        [DataMember(Name = "AddressTextMinimumLength")]
        public int? AddressTextMinimumLength {
            get {
                return _addressTextMinimumLength;
            }

            set {
                if(_addressTextMinimumLength == value) {
                    return;
                }

                _addressTextMinimumLength = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsPostCodeRequired")]
        public bool IsPostCodeRequired {
            get {
                return _isPostCodeRequired;
            }

            set {
                if(_isPostCodeRequired == value) {
                    return;
                }

                _isPostCodeRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsAddressLocationRequired")]
        public bool IsAddressLocationRequired {
            get {
                return _isAddressLocationRequired;
            }

            set {
                if(_isAddressLocationRequired == value) {
                    return;
                }

                _isAddressLocationRequired = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Derived and not serialized. With post code and location switched off and the text
        /// minimum null or 0, this is false.
        /// </summary>
        [IgnoreDataMember]
        public bool IsAnyPartOfAddressMandatory {
            get {
                return AddressTextMinimumLength > 0 || IsPostCodeRequired || IsAddressLocationRequired;
            }
        }

        [DataMember(Name = "IsAssigneeRequired")]
        public bool IsAssigneeRequired {
            get {
                return _isAssigneeRequired;
            }

            set {
                if(_isAssigneeRequired == value) {
                    return;
                }

                _isAssigneeRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsCareerLevelRequired")]
        public bool IsCareerLevelRequired {
            get {
                return _isCareerLevelRequired;
            }

            set {
                if(_isCareerLevelRequired == value) {
                    return;
                }

                _isCareerLevelRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsJobFunctionRequired")]
        public bool IsJobFunctionRequired {
            get {
                return _isJobFunctionRequired;
            }

            set {
                if(_isJobFunctionRequired == value) {
                    return;
                }

                _isJobFunctionRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsWorkArrangementRequired")]
        public bool IsWorkArrangementRequired {
            get {
                return _isWorkArrangementRequired;
            }

            set {
                if(_isWorkArrangementRequired == value) {
                    return;
                }

                _isWorkArrangementRequired = value;
                OnChanged();
            }
        }

        [DataMember(Name = "QuickNoteMinimumLength")]
        public int? QuickNoteMinimumLength {
            get {
                return _quickNoteMinimumLength;
            }

            set {
                if(_quickNoteMinimumLength == value) {
                    return;
                }

                _quickNoteMinimumLength = value;
                OnChanged();
            }
        }

        [DataMember(Name = "SummaryMinimumLength")]
        public int? SummaryMinimumLength {
            get {
                return _summaryMinimumLength;
            }

            set {
                if(_summaryMinimumLength == value) {
                    return;
                }

                _summaryMinimumLength = value;
                OnChanged();
            }
        }

        [DataMember(Name = "IsRecruitsForRequired")]
        public bool IsRecruitsForRequired {
            get {
                return _isRecruitsForRequired;
            }

            set {
                if(_isRecruitsForRequired == value) {
                    return;
                }

                _isRecruitsForRequired = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Has no DataMember, so under the class's DataContract it is not serialized, and setting
        /// it raises no change notification.
        /// </summary>
        public string AreaName {
            get;
            set;
        }

        /// <summary>
        /// Checks all options in communication group are valid.
        /// </summary>
        /// <param name="emailAddress">Email address entered on the form.</param>
        /// <param name="phoneNumber">Phone number entered on the form.</param>
        /// <param name="webAddress">Web address entered on the form.</param>
        /// <returns>True if all valid.</returns>
        public bool IsCommunicationGroupValid(string emailAddress, string phoneNumber, string webAddress) {
            // When no channel is required, any input passes, including all nulls.
            if(!IsTelephoneNumberRequired && !IsEmailAddressRequired && !IsWebAddressRequired) {
                return true;
            }

            // In Any mode one required channel with a non-empty value is enough, and the format
            // validators are not called. For example, with phone and email required, phone "abc"
            // and an empty email returns true.
            if(CommunicationOption == MandatoryFieldEitherAllOption.Any) {
                return (IsTelephoneNumberRequired && !string.IsNullOrEmpty(phoneNumber)) ||
                       (IsEmailAddressRequired && !string.IsNullOrEmpty(emailAddress)) ||
                       (IsWebAddressRequired && !string.IsNullOrEmpty(webAddress));
            }

            // For any other option, every required channel must be non-empty and pass its format
            // check, and channels that are not required are ignored. For example, with phone and
            // email required, a valid phone and an empty email returns false.
            return (!IsTelephoneNumberRequired || (!string.IsNullOrEmpty(phoneNumber) && IsPhoneNumberEntryValid(phoneNumber))) &&
                    (!IsEmailAddressRequired || (!string.IsNullOrEmpty(emailAddress) && IsEmailAddressEntryValid(emailAddress))) &&
                        (!IsWebAddressRequired || (!string.IsNullOrEmpty(webAddress) && IsWebAddressEntryValid(webAddress)));
        }

        /// <summary>
        /// Checks any options in communication group are valid not accounting for the communication type.
        /// </summary>
        /// <param name="communicationType">Communication type to check if required.</param>
        /// <param name="emailAddress">Email address entered on the form.</param>
        /// <param name="phoneNumber">Phone number entered on the form.</param>
        /// <param name="webAddress">Web address entered on the form.</param>
        /// <returns>True if valid.</returns>
        public bool IsCommunicationPartValid(CommunicationMethodRecordType communicationType, string emailAddress, string phoneNumber, string webAddress) {
            // IsCommunicationPartRequired returns true when the given channel's flag is off, so a
            // channel that is not required passes at once whatever was entered. A type outside the
            // three handled ones falls through to the group checks.
            if(IsCommunicationPartRequired(communicationType)) {
                return true;
            }

            // In Any mode the result is the whole group's any-channel test, so the given required
            // channel can be empty and still pass when another required channel has a value.
            if(CommunicationOption == MandatoryFieldEitherAllOption.Any) {                
                return IsCommunicationGroupValid(emailAddress, phoneNumber, webAddress);
            }

            // Otherwise the given channel is required, and the result matches the all-channels
            // test of IsCommunicationGroupValid. Every required channel, not only this one, must
            // be present and well formed.
            return (!IsTelephoneNumberRequired || (!string.IsNullOrEmpty(phoneNumber) && IsPhoneNumberEntryValid(phoneNumber))) &&
                    (!IsEmailAddressRequired || (!string.IsNullOrEmpty(emailAddress) && IsEmailAddressEntryValid(emailAddress))) &&
                        (!IsWebAddressRequired || (!string.IsNullOrEmpty(webAddress) && IsWebAddressEntryValid(webAddress)));
        }

        /// <summary>
        /// Checks the phone number entry.
        /// </summary>
        /// <param name="phoneNumber">Phone number entered.</param>
        /// <returns>True if valid.</returns>
        public bool IsPhoneNumberEntryValid(string phoneNumber) {
            // Null or empty fails before the helper is called; the email and web checks open with
            // the same guard.
            if(string.IsNullOrEmpty(phoneNumber)) {
                return false;
            }

            return CommonValidationHelper.IsPossiblePhoneNumber(phoneNumber);
        }

        /// <summary>
        /// Checks the email address entry.
        /// </summary>
        /// <param name="emailAddress">Email address entered.</param>
        /// <returns>True if valid.</returns>
        public bool IsEmailAddressEntryValid(string emailAddress) {
            if(string.IsNullOrEmpty(emailAddress)) {
                return false;
            }

            return CommonValidationHelper.IsEmailAddress(emailAddress);
        }

        /// <summary>
        /// Checks the web address entry.
        /// </summary>
        /// <param name="webAddress">Web address entered.</param>
        /// <returns>True if valid.</returns>
        public bool IsWebAddressEntryValid(string webAddress) {
            if(string.IsNullOrEmpty(webAddress)) {
                return false;
            }

            // The helper is asked to accept a web address of any URL type.
            return CommonValidationHelper.IsPossibleWebAddress(webAddress, WebUrlType.Any);
        }

        /// <summary>
        /// Checks if there is any communication required.
        /// </summary>
        public bool HasAnyCommunicationRequired {
            // Same test as IsAnyCommunicationMandatory. It has no DataMember, so it is not
            // serialized either.
            get {
                return IsTelephoneNumberRequired || IsEmailAddressRequired || IsWebAddressRequired;
            }
        }

        /// <summary>
        /// Checks if any of the address part is required.
        /// </summary>
        public bool HasAnyAddressRequired {
            // Same expression as IsAnyPartOfAddressMandatory, so a null text minimum counts as not
            // required here as well.
            get {
                return AddressTextMinimumLength > 0 || IsPostCodeRequired || IsAddressLocationRequired;
            }
        }

        /// <summary>
        /// Returns a count of the number of address fields that have been marked as required.
        /// </summary>
        /// <param name="sourceTableId">Table id where source data comes from.</param>
        /// <returns>Returns a count of the number of required address items.</returns>
        public int NumberOfAddressItemsRequired(DramevioTableId sourceTableId) {
            // If meet any criteria leave as is.
            if(sourceTableId == DramevioTableId.Person && IsPostCodeRequired == false &&
                IsAddressLocationRequired == false && !(AddressTextMinimumLength > 0)) {
                // This call can change state. For Person records with no address part required, it
                // sets the text minimum to 1 through the setter, which raises OnChanged, so such
                // records count at least one required item. For other tables nothing changes and
                // the count can be 0.
                AddressTextMinimumLength = 1;
            }

            // Counts each required part, so the result is 0 to 3. For example, post code required,
            // location not required and a text minimum of 2 gives 2.
            var number = 0;

            if(IsPostCodeRequired) {
                number++;
            }

            if(IsAddressLocationRequired) {
                number++;
            }

            if(AddressTextMinimumLength > 0) {
                number++;
            }

            return number;
        }

        /// <summary>
        /// Checks any option in address group.
        /// </summary>
        /// <param name="address">Address part.</param>
        /// <param name="postCode">Postcode.</param>
        /// <param name="locationId">Location id.</param>
        /// <returns>True if valid.</returns>
        public bool IsAddressAnyOptionValid(string address, string postCode, int? locationId) {
            // When no part is required, any entry passes, including nulls.
            if(!IsAnyPartOfAddressMandatory) {
                return true;
            }

            // Returns at the first required part that is satisfied, checking address text, then
            // post code, then location. A part that is not required can never make the result
            // true. The fields read here hold the same values as the matching properties.
            if(_addressTextMinimumLength > 0 && address.IsMinimumLength(_addressTextMinimumLength)) {
                return true;
            }

            if(_isPostCodeRequired && postCode.IsMinimumLength()) {
                return true;
            }

            // A null or non-positive location id does not count as entered.
            if(IsAddressLocationRequired && locationId > 0) {
                return true;
            }

            // Reached only when every required part is missing or falls short.
            return false;
        }

        /// <summary>
        /// Checks all options in address group.
        /// </summary>
        /// <param name="address">Address part.</param>
        /// <param name="postCode">Postcode.</param>
        /// <param name="locationId">Location id.</param>
        /// <returns>True if valid.</returns>
        public bool IsAddressAllOptionValid(string address, string postCode, int? locationId) {
            if(!IsAnyPartOfAddressMandatory) {
                return true;
            }

            // Returns false at the first required part that is not satisfied, and skips parts that
            // are not required. For example, with only post code required, a valid post code and a
            // null address pass.
            if(_addressTextMinimumLength > 0 && address.IsMinimumLength(_addressTextMinimumLength) == false) {
                return false;
            }

            if(_isPostCodeRequired && postCode.IsMinimumLength() == false) {
                return false;
            }

            // A null location id fails here, because the lifted > 0 comparison is false for null.
            if(IsAddressLocationRequired && !(locationId > 0)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks if the address group is valid or not.
        /// </summary>
        /// <param name="address">Address old text style.</param>
        /// <param name="postCode">Post code.</param>
        /// <param name="locationId">File location lookup.</param>
        public bool IsAddressGroupValid(string address, string postCode, int? locationId) {
            if(!IsAnyPartOfAddressMandatory) {
                return true;
            }

            // Any selects the one-part-is-enough check. Every other option value, including the
            // zero value a new instance starts with if that is not Any, uses the all-parts check.
            if(AddressOption == MandatoryFieldEitherAllOption.Any) {
                return IsAddressAnyOptionValid(address, postCode, locationId);
            }
            
            return IsAddressAllOptionValid(address, postCode, locationId);
        }

        /// <summary>
        /// Removes category from the keywords list.
        /// </summary>
        /// <param name="keywordCategoryId">Keyword category id.</param>
        /// <returns>True if removed.</returns>
        public bool RemoveKeywordCategory(int keywordCategoryId) {
            // The Keywords getter builds a fresh array on each access, so each use in the loop
            // below reads the collection's current contents.
            if(Keywords == null) {
                return false;
            }

            var removed = false;

            // Walking from the end keeps the lower indices valid after a removal, and every item
            // whose RecordId matches is removed, not only the first. For example, with RecordIds
            // 3, 5, 3 and id 3, index 2 is removed, index 1 is kept and index 0 is removed,
            // leaving 5 and returning true.
            for(var i = Keywords.Length - 1; i >= 0; i--) {
                if(Keywords[i].RecordId != keywordCategoryId) {
                    continue;
                }

                var unassignedKeywords = Keywords.ToList();
                unassignedKeywords.RemoveAt(i);
                // Assigning back refills the underlying collection, but that setter raises no
                // OnChanged, so SetAsChanged marks the change explicitly, once for each removed
                // item.
                Keywords = unassignedKeywords.ToArray();
                removed = true;
                SetAsChanged();
            }

            return removed;
        }

        /// <summary>
        /// Removes custom field from the keywords list.
        /// </summary>
        /// <param name="customFieldId">Custom field id.</param>
        /// <returns>True if removed.</returns>
        public bool RemoveCustomField(int customFieldId) {
            if(CustomFields == null) {
                return false;
            }

            var removed = false;

            // Same backward removal as RemoveKeywordCategory, applied to CustomFields and matched
            // on RecordId.
            for(var i = CustomFields.Length - 1; i >= 0; i--) {
                if(CustomFields[i].RecordId != customFieldId) {
                    continue;
                }

                var unassignedCustomFields = CustomFields.ToList();
                unassignedCustomFields.RemoveAt(i);
                CustomFields = unassignedCustomFields.ToArray();
                removed = true;
                SetAsChanged();
            }

            return removed;
        }

        /// <summary>
        /// Hands out the live collection, so changes made through the interface show up in the
        /// Keywords array. The setter swaps in a new instance without calling OnChanged, and later
        /// array reads and writes use that instance.
        /// </summary>
        ObservableCollection<IMandatoryRecordAssignmentItem> IBaseMandatoryFields.Keywords {
            get {
                return _keywords;
            }

            set {
                _keywords = value;
            }
        }

        /// <summary>
        /// Same live access and replacement as the keyword member, for custom fields.
        /// </summary>
        ObservableCollection<IMandatoryRecordAssignmentItem> IBaseMandatoryFields.CustomFields {
            get {
                return _customFields;
            }

            set {
                _customFields = value;
            }
        }

        protected void InitialiseAddressAsAnyWithAllChecked() {
        }

        /// <summary>
        /// Returns true when the given channel's required flag is off and false when it is on. Any
        /// other communication type also yields false.
        /// </summary>
        bool IsCommunicationPartRequired(CommunicationMethodRecordType communicationType) {
            switch(communicationType) {
                case CommunicationMethodRecordType.EmailAddress:
                    if(IsEmailAddressRequired == false) {
                        return true;
                    }
                    break;
                case CommunicationMethodRecordType.TelephoneNumber:
                    if(IsTelephoneNumberRequired == false) {
                        return true;
                    }
                    break;
                case CommunicationMethodRecordType.WebAddress:
                    if(IsWebAddressRequired == false) {
                        return true;
                    }
                    break;
            }

            return false;
        }
    }
}
