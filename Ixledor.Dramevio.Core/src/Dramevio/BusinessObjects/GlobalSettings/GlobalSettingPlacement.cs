/*
 * Holds the placement-related global switches as a data contract in which every property raises
 * the base class's OnChanged when its value actually changes. Each property is backed by a private
 * field, and its setter compares before storing, so assigning the current value raises nothing.
 * The constructor turns on fee splitting with users and companies and the check-in options. It
 * leaves the others, including ContractOption, at their default values.
 */
using System.Runtime.Serialization;

using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings;
using Ixledor.Dramevio.Lib.Placements;

namespace Ixledor.Dramevio.BusinessObjects.GlobalSettings
{
    [DataContractAttribute]
    public class GlobalSettingPlacement : BasePropertyChangedObject, IGlobalSettingPlacement
    {
        private bool _showTermsWhenMakingPlacement;
        private bool _sendEmailToAccountOnUpdate;
        private bool _sendEmailToAccountOnTerminate;
        private bool _isCategoryDateChangeAudited;
        private bool _isEndDateChangeAudited;
        private bool _isStartDateChangeAudited;
        private ContractPeriodContractOption _contractOption;
        private bool _isContractOptionFixed;
        private bool _canSplitFeeWithUsers;
        private bool _canSplitFeeWithCompanies;
        private bool _canSplitFeeWithContacts;
        private bool _canSplitFeeWithApplicants;
        private bool _usesCheckInOptions;
        private bool _isExpenseDocsLinkedToPlacement;

        /// <summary>
        /// These defaults hold only for objects built with new. DataContractSerializer skips
        /// constructors, so a stream lacking CanSplitFeeWithUsers, CanSplitFeeWithCompanies or
        /// UsesCheckInOptions leaves that property false rather than true.
        /// </summary>
        public GlobalSettingPlacement()
        {
            //Initialize
            _canSplitFeeWithUsers = true;
            // Setting applicants and contacts to false repeats the field default, so these two
            // lines change nothing at runtime.
            _canSplitFeeWithApplicants = false;
            _canSplitFeeWithCompanies = true;
            _canSplitFeeWithContacts = false;
            _usesCheckInOptions = true;
        }
        

        #region Implementation


        #region IGlobalSettingPlacement Members

        // ShowTermsWhenMakingPlacement
        [DataMemberAttribute(Name = "ShowTermsWhenMakingPlacement")]
        public bool ShowTermsWhenMakingPlacement
        {
            get { return _showTermsWhenMakingPlacement; }
            set
            {
                // Every setter here compares, then assigns, so OnChanged fires once per real
                // change; setting true twice in a row raises it once.
                if (_showTermsWhenMakingPlacement != value)
                {
                    _showTermsWhenMakingPlacement = value;
                    OnChanged();
                }
            }
        }

        // SendEmailToAccountOnUpdate
        [DataMemberAttribute(Name = "SendEmailToAccountOnUpdate")]
        public bool SendEmailToAccountOnUpdate
        {
            get { return _sendEmailToAccountOnUpdate; }
            set
            {
                // The update and terminate email switches are separate fields; setting one does
                // not touch the other or raise a change for it.
                if (_sendEmailToAccountOnUpdate != value)
                {
                    _sendEmailToAccountOnUpdate = value;
                    OnChanged();
                }
            }
        }

        // SendEmailToAccountOnTerminate
        [DataMemberAttribute(Name = "SendEmailToAccountOnTerminate")]
        public bool SendEmailToAccountOnTerminate
        {
            get { return _sendEmailToAccountOnTerminate; }
            set
            {
                if (_sendEmailToAccountOnTerminate != value)
                {
                    _sendEmailToAccountOnTerminate = value;
                    OnChanged();
                }
            }
        }

        // IsStartDateChangeAudited
        [DataMemberAttribute(Name = "IsStartDateChangeAudited")]
        public bool IsStartDateChangeAudited
        {
            get { return _isStartDateChangeAudited; }
            set
            {
                // The three audit flags for start, end and category dates all start false and are
                // stored separately, so each can be turned on alone.
                if (_isStartDateChangeAudited != value)
                {
                    _isStartDateChangeAudited = value;
                    OnChanged();
                }
            }
        }

        // IsEndDateChangeAudited
        [DataMemberAttribute(Name = "IsEndDateChangeAudited")]
        public bool IsEndDateChangeAudited
        {
            get { return _isEndDateChangeAudited; }
            set
            {
                if (_isEndDateChangeAudited != value)
                {
                    _isEndDateChangeAudited = value;
                    OnChanged();
                }
            }
        }

        // IsCategoryDateChangeAudited
        [DataMemberAttribute(Name = "IsCategoryDateChangeAudited")]
        public bool IsCategoryDateChangeAudited
        {
            get { return _isCategoryDateChangeAudited; }
            set
            {
                if (_isCategoryDateChangeAudited != value)
                {
                    _isCategoryDateChangeAudited = value;
                    OnChanged();
                }
            }
        }

        [DataMemberAttribute(Name = "ContractOption")]
        public ContractPeriodContractOption ContractOption
        {
            get { return _contractOption; }
            set
            {
                // Enum values compare by their underlying number, so assigning the same
                // ContractPeriodContractOption member does nothing. The field starts at the enum's
                // zero value because the constructor does not set it.
                if (_contractOption != value)
                {
                    _contractOption = value;
                    OnChanged();
                }
            }
        }

        [DataMemberAttribute(Name = "IsContractOptionFixed")]
        public bool IsContractOptionFixed
        {
            get { return _isContractOptionFixed; }
            set
            {
                // IsContractOptionFixed is stored apart from ContractOption, and setting it does
                // not alter the chosen option.
                if (_isContractOptionFixed != value)
                {
                    _isContractOptionFixed = value;
                    OnChanged();
                }
            }
        }

        [DataMemberAttribute(Name = "CanSplitFeeWithUsers")]
        public bool CanSplitFeeWithUsers
        {
            get { return _canSplitFeeWithUsers; }
            set
            {
                // Starts true from the constructor, so a first assignment of true raises no change
                // while assigning false does.
                if (_canSplitFeeWithUsers != value)
                {
                    _canSplitFeeWithUsers = value;
                    OnChanged();
                }
            }
        }

        [DataMemberAttribute(Name = "CanSplitFeeWithCompanies")]
        public bool CanSplitFeeWithCompanies
        {
            get { return _canSplitFeeWithCompanies; }
            set
            {
                if (_canSplitFeeWithCompanies != value)
                {
                    _canSplitFeeWithCompanies = value;
                    OnChanged();
                }
            }
        }

        [DataMemberAttribute(Name = "CanSplitFeeWithContacts")]
        public bool CanSplitFeeWithContacts
        {
            get { return _canSplitFeeWithContacts; }
            set
            {
                // Contacts and applicants start false, so for them it is the first true assignment
                // that raises a change.
                if (_canSplitFeeWithContacts != value)
                {
                    _canSplitFeeWithContacts = value;
                    OnChanged();
                }
            }
        }

        [DataMemberAttribute(Name = "CanSplitFeeWithApplicants")]
        public bool CanSplitFeeWithApplicants
        {
            get { return _canSplitFeeWithApplicants; }
            set
            {
                if (_canSplitFeeWithApplicants != value)
                {
                    _canSplitFeeWithApplicants = value;
                    OnChanged();
                }
            }
        }

		[DataMemberAttribute(Name = "UsesCheckInOptions")]
		public bool UsesCheckInOptions
		{
			get { return _usesCheckInOptions; }
			set
			{
				// UsesCheckInOptions also starts true, so its guard behaves like the one on
				// CanSplitFeeWithUsers.
				if (_usesCheckInOptions != value)
				{
					_usesCheckInOptions = value;
					OnChanged();
				}
			}
		}

        [DataMemberAttribute(Name = "IsExpenseDocsLinkedToPlacement")]
        public bool IsExpenseDocsLinkedToPlacement
        {
            get
            {
                return _isExpenseDocsLinkedToPlacement;
            }
            set
            {
                // Starts false through the field default, so on a fresh object only a true
                // assignment raises OnChanged.
                if (_isExpenseDocsLinkedToPlacement != value)
                {
                    _isExpenseDocsLinkedToPlacement = value;
                    OnChanged();
                }
            }
        }
        #endregion

        #endregion

    }
}
