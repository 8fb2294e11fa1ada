#region Directives

using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Settings.UserPermissions;

#endregion

namespace Ixledor.Dramevio.BusinessObjects.UserPermissions
{
    /// <summary>
    ///     Business object class implementing the <see cref="IApplicantUserPermissions" /> interface.
    /// </summary>
    [DataContract]
    public class ApplicantUserPermissions : BaseMainRecordUserPermissions, IApplicantUserPermissions
    {
        #region Member variables

        /// <summary>
        /// Export and the two bulk rights start false for a new instance, while every other
        /// applicant right starts true. The inherited main-record rights also start true.
        /// </summary>
        private bool _canExportData;
        private bool _canBulkAssignAccessGroup;
        private bool _canBulkAssignData;
        /// <summary>
        /// Field initializers are not run when DataContractSerializer creates an instance. A right
        /// missing from stored data therefore reads false after loading, not true.
        /// </summary>
        private bool _canModifyName = true;
        private bool _canAssignProfile = true;
        private bool _canAssignNationality = true;
        private bool _canAddExclusions = true;
        private bool _canChangeWorkClearance = true;
        private bool _canUpdateMailExclusions = true;
        private bool _canModifyConsent = true;
        private bool _canViewConsent = true;
        private bool _canModifyPersonalDetails = true;
        private bool _canViewPersonalDetails = true;
        private bool _canRequestCompliance = true;
        private bool _canAssignScenario = true;
        private bool _canReassignScenario = true;
        private bool _canAssignScenarioOtherUser = true;
        private bool _canManageKeywords = true;

        #endregion

        #region Properties

        /// <summary>
        ///     Gets or sets whether the IUser can modify the Applicant's name.
        /// </summary>
        [DataMember(Name = "CanModifyName")]
        public bool CanModifyName
        {
            // Each setter here returns early when the value is unchanged and otherwise calls
            // OnChanged. That gives exactly one notification per real change.
            get => _canModifyName;
            set
            {
                if(_canModifyName == value)
                {
                    return;
                }
                _canModifyName = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can assign a Profile to an Applicant.
        /// </summary>
        [DataMember(Name = "CanAssignProfile")]
        public bool CanAssignProfile
        {
            get => _canAssignProfile;
            set
            {
                if(_canAssignProfile == value)
                {
                    return;
                }
                _canAssignProfile = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can assign a Nationality for an Applicant.
        /// </summary>
        [DataMember(Name = "CanAssignNationality")]
        public bool CanAssignNationality
        {
            get => _canAssignNationality;
            set
            {
                if(_canAssignNationality == value)
                {
                    return;
                }
                _canAssignNationality = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can add an Email Exclusions for an Applicant.
        /// </summary>
        [DataMember(Name = "CanAddExclusions")]
        public bool CanAddExclusions
        {
            get => _canAddExclusions;
            set
            {
                if(_canAddExclusions == value)
                {
                    return;
                }
                _canAddExclusions = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can change an Applicant's work clearance status.
        /// </summary>
        [DataMember(Name = "CanChangeWorkClearance")]
        public bool CanChangeWorkClearance
        {
            get => _canChangeWorkClearance;
            set
            {
                if(_canChangeWorkClearance == value)
                {
                    return;
                }
                _canChangeWorkClearance = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can update Bulk Mail Exclusions
        /// </summary>
        [DataMember(Name = "CanUpdateMailExclusions")]
        public bool CanUpdateMailExclusions
        {
            get => _canUpdateMailExclusions;
            set
            {
                if(_canUpdateMailExclusions == value)
                {
                    return;
                }
                _canUpdateMailExclusions = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can see Applicant Personal Details.
        /// </summary>
        [DataMember(Name = "CanViewPersonalDetails")]
        public bool CanViewPersonalDetails
        {
            // Viewing and modifying personal details are separate flags. Neither setter changes
            // the other, so any dependency between them is enforced elsewhere.
            get => _canViewPersonalDetails;
            set
            {
                if(_canViewPersonalDetails == value)
                {
                    return;
                }
                _canViewPersonalDetails = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can modify Applicant Personal Details.
        /// </summary>
        [DataMember(Name = "CanModifyPersonalDetails")]
        public bool CanModifyPersonalDetails
        {
            get => _canModifyPersonalDetails;
            set
            {
                if(_canModifyPersonalDetails == value)
                {
                    return;
                }
                _canModifyPersonalDetails = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can view Applicant Consent.
        /// </summary>
        [DataMember(Name = "CanViewConsent")]
        public bool CanViewConsent
        {
            // Viewing and modifying consent are stored independently. Setting one leaves the other
            // as it is.
            get => _canViewConsent;
            set
            {
                if(_canViewConsent == value)
                {
                    return;
                }
                _canViewConsent = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can modify Applicant Consent.
        /// </summary>
        [DataMember(Name = "CanModifyConsent")]
        public bool CanModifyConsent
        {
            get => _canModifyConsent;
            set
            {
                if(_canModifyConsent == value)
                {
                    return;
                }
                _canModifyConsent = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets wether the User can request an Applicant Document Compliance template.
        /// </summary>
        [DataMember(Name = "CanRequestCompliance")]
        public bool CanRequestCompliance
        {
            get => _canRequestCompliance;
            set
            {
                if(_canRequestCompliance == value)
                {
                    return;
                }
                _canRequestCompliance = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the user can assign Scenario for the applicant.
        /// </summary>
        [DataMember(Name = "CanAssignScenario")]
        public bool CanAssignScenario
        {
            // Assign, reassign and assign-to-another-user are three separate flags with no
            // coupling in this class.
            get => _canAssignScenario;
            set
            {
                if(_canAssignScenario == value)
                {
                    return;
                }
                _canAssignScenario = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the user can reassign Scenario for the applicant.
        /// </summary>
        [DataMember(Name = "CanReassignScenario")]
        public bool CanReassignScenario
        {
            get => _canReassignScenario;
            set
            {
                if(_canReassignScenario == value)
                {
                    return;
                }
                _canReassignScenario = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the user can assign Scenario to another user.
        /// </summary>
        [DataMember(Name = "CanAssignScenarioOtherUser")]
        public bool CanAssignScenarioOtherUser
        {
            get => _canAssignScenarioOtherUser;
            set
            {
                if(_canAssignScenarioOtherUser == value)
                {
                    return;
                }
                _canAssignScenarioOtherUser = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the user can manage keywords for the applicant.
        /// </summary>
        [DataMember(Name = "CanManageKeywords")]
        public bool CanManageKeywords
        {
            get => _canManageKeywords;
            set
            {
                if(_canManageKeywords == value)
                {
                    return;
                }
                _canManageKeywords = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the user has the right to export Applicant data.
        /// </summary>
        [DataMember(Name = "CanExportData")]
        public bool CanExportData
        {
            // This right defaults to false, unlike most rights in this class.
            get => _canExportData;
            set
            {
                if(_canExportData == value)
                {
                    return;
                }
                _canExportData = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can bulk assign access groups for Applicants.
        /// </summary>
        [DataMember(Name = "BulkAssignAccessGroup")]
        public bool CanBulkAssignAccessGroup
        {
            // The serialized name "BulkAssignAccessGroup" differs from the property name. Stored
            // data is matched on that name, so renaming it would drop saved values.
            get => _canBulkAssignAccessGroup;
            set
            {
                if(_canBulkAssignAccessGroup == value)
                {
                    return;
                }
                _canBulkAssignAccessGroup = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the IUser can bulk assign data for Applicants. These are your fields that are checked via the
        ///     GrantPermission.
        /// </summary>
        [DataMember(Name = "CanBulkAssignData")]
        public bool CanBulkAssignData
        {
            // This right defaults to false. The summary ties it to the user fields checked by
            // GrantPermission.
            get => _canBulkAssignData;
            set
            {
                if(_canBulkAssignData == value)
                {
                    return;
                }
                _canBulkAssignData = value;
                OnChanged();
            }
        }

        #endregion
    }
}
