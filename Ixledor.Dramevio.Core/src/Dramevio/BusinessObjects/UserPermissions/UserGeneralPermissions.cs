/*
 * Keeps one user's general permission settings as a data-contract object whose properties each
 * wrap a private field. Reads return the field directly, and every setter compares the incoming
 * value with the field, writes it only when they differ and then calls OnChanged from
 * BasePropertyChangedObject, so change notifications follow real changes only. Most boolean fields
 * start true, so a new instance allows those actions until a caller or deserialised data clears
 * them, while the fields without initialisers start denied or at zero. UserPermissionCollection
 * reaches this class through its General property, which fills it through
 * CreatePropertyChangedObject on first read.
 */
using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.UserPermissions;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Settings;

namespace Ixledor.Dramevio.BusinessObjects.UserPermissions
{
    /// <summary>
    /// Holds one user's general permissions. The field initialisers below set the defaults for an
    /// instance built with new; renaming a property does not change its stored name, because every
    /// DataMember gives Name explicitly.
    /// </summary>
    [DataContract]
    public class UserGeneralPermissions : BasePropertyChangedObject, IUserGeneralPermissions
    {
        //Defaults
        private bool _canPostToNoticeBoard = true;
        /// <summary>
        /// Like the notice-board flag above, this starts true; the two posting permissions are
        /// separate fields, so clearing one leaves the other allowed.
        /// </summary>
        private bool _canPostToCommunityFeed = true;
        /// <summary>
        /// Starts at Colleague rather than the enum's zero value, so a new instance has this
        /// reporting level without any assignment.
        /// </summary>
        private UserReportingAccessLevelValue _userReportingAccessLevel = UserReportingAccessLevelValue.Colleague;
        private bool _canChangeAccessGroup = true;
        private bool _canChangeAccessGroupInInsert = true;
        private bool _canAdministerCompliance = true;
        private bool _canUpdateProfileImage = true;
        private bool _canUpdateProfileCoverImage = true;
        private bool _canUpdateProfileEmail = true;
        /// <summary>
        /// Unlike its neighbours this is a level, not a flag, and it starts at None, so a new
        /// instance grants no bank-account access while the surrounding flags grant theirs.
        /// </summary>
        private Ixledor.Common.Lib.Enums.UserPermissionLevel _bankAccount = Ixledor.Common.Lib.Enums.UserPermissionLevel.None;
        /// <summary>
        /// This and the three override fields below all start true, so a new instance may override
        /// compliance, consent and both marketing checks until each one is cleared.
        /// </summary>
        private bool _canOverrideCompliance = true;

        private bool _canOverrideConsent = true;

        private bool _canOverrideMarketingExemptions = true;

        private bool _canOverrideFrequentMarketing = true;
        /// <summary>
        /// Starts true, so expense approval is allowed on a new instance.
        /// </summary>
        private bool _canApproveExpenses = true;
        /// <summary>
        /// Read and written through RecordAssigneeOption; the field and property names differ.
        /// </summary>
        private RecordOwnerPermission _recordAssigneeOption = RecordOwnerPermission.MyCompany;
        /// <summary>
        /// Field and property share the same spelling; the stored name comes from the DataMember on
        /// the property, not from this field's name.
        /// </summary>
        private bool _canManagerGlobalGroups = true;
        private bool _canManageGlobalWordTemplates = true;
        private bool _canSavePublicSearchTemplates = true;
        /// <summary>
        /// The assignee, exclusion and split-fee flags for other users all start true, while
        /// _canManageCommunityPostsForOtherUsers below has no initialiser and starts false.
        /// </summary>
        private bool _canManageAssigneesForOtherUsers = true;
        private bool _canManageExclusionsForOtherUsers = true;
        private UserEditAccessLevel _commentManagementAccessLevel = UserEditAccessLevel.MyCommonEveryone;
        private bool _canManageSplitFeesForOtherUsers = true;
        private bool _canUpdateMarketingPreferences = true;
        private UserReportingAccessLevelValue _appointmentView = UserReportingAccessLevelValue.Colleague;

        /// <summary>
        /// Fields from here down have no initialiser, so they start at false, 0 or the enum's zero
        /// value.
        /// </summary>
        private bool _canManageCommunityPostsForOtherUsers;
        private int _maximumPostsPerMonth;
        /// <summary>
        /// Management-utility access and main-record deletion start false, the reverse of most
        /// flags above, so a new instance must have them switched on explicitly.
        /// </summary>
        private bool _canAccessManagementUtility;
        private bool _canDeleteMainRecords;
        private UserArchiveRecordAccessLevel _userArchiveRecordAccessLevel;
        /// <inheritdoc />
        [DataMember(Name = "CanPostToCommunityFeed")]
        public bool CanPostToCommunityFeed
        {
            // Every setter below follows the same rule: assigning the current value returns early,
            // so OnChanged runs only when the stored value actually changes.
            get => _canPostToCommunityFeed;
            set
            {
                if (_canPostToCommunityFeed == value)
                {
                    return;
                }

                // The field is written before OnChanged, so anything that reacts to the change by
                // reading this property already sees the new value.
                _canPostToCommunityFeed = value;
                OnChanged();
            }
        }

        /// <inheritdoc />
        [DataMember(Name = "CanPostToNoticeBoard")]
        public bool CanPostToNoticeBoard
        {
            get => _canPostToNoticeBoard;
            set
            {
                if (_canPostToNoticeBoard == value)
                {
                    return;
                }

                _canPostToNoticeBoard = value;
                OnChanged();
            }
        }

        /// <inheritdoc />
	    [DataMember(Name = "CanManageCommunityPostsForOtherUsers")]
	    public bool CanManageCommunityPostsForOtherUsers
	    {
		    // Starts false: a new user may post to the feed and notice board but cannot manage
		    // other users' posts until this is set.
		    get => _canManageCommunityPostsForOtherUsers;
		    set
		    {
			    if (_canManageCommunityPostsForOtherUsers == value)
			    {
				    return;
			    }

			    _canManageCommunityPostsForOtherUsers = value;
			    OnChanged();
		    }
	    }

		/// <summary>
		/// Starts at 0 because its field has no initialiser.
		/// </summary>
		[DataMember(Name = "MaximumPostsPerMonth")]
		public int MaximumPostsPerMonth
		{
			get => _maximumPostsPerMonth;
			set
			{
				// Any int is accepted, including negative numbers; the only check is whether the
				// value differs. Example: setting 10 and then 10 again raises OnChanged once, on
				// the first call only.
				if (_maximumPostsPerMonth == value)
				{
					return;
				}

				_maximumPostsPerMonth = value;
				OnChanged();
			}
		}

        /// <inheritdoc />
        [DataMember(Name = "CanChangeAccessGroupOnExisting")]
        public bool CanChangeAccessGroupOnExisting
        {
            // Backed by _canChangeAccessGroup, and the stored name is
            // "CanChangeAccessGroupOnExisting"; keep both in step with
            // CanChangeAccessGroupOnInsert, which has its own field.
            get => _canChangeAccessGroup;
            set
            {
                if (_canChangeAccessGroup == value)
                {
                    return;
                }

                _canChangeAccessGroup = value;
                OnChanged();
            }
        }

        /// <inheritdoc />
        [DataMember(Name = "CanChangeAccessGroupOnInsert")]
        public bool CanChangeAccessGroupOnInsert
        {
            // Backed by _canChangeAccessGroupInInsert; this is separate from the existing-record
            // flag, so the two can differ.
            get => _canChangeAccessGroupInInsert;
            set
            {
                if (_canChangeAccessGroupInInsert == value)
                {
                    return;
                }

                _canChangeAccessGroupInInsert = value;
                OnChanged();
            }
        }

        /// <inheritdoc />
        [DataMember(Name = "UserReportingAccessLevel")]
        public UserReportingAccessLevelValue UserReportingAccessLevel
        {
            get => _userReportingAccessLevel;
            set
            {
                // Enum equality compares underlying values, so a number cast to this enum outside
                // its defined members passes this check and is stored like any other value.
                if (_userReportingAccessLevel == value)
                {
                    return;
                }

                _userReportingAccessLevel = value;
                OnChanged();
            }
        }

        /// <inheritdoc />
        [DataMember(Name = "UserArchiveRecordAccessLevel")]
        public UserArchiveRecordAccessLevel UserArchiveRecordAccessLevel
        {
	        get => _userArchiveRecordAccessLevel;
	        set
	        {
		        if (_userArchiveRecordAccessLevel == value)
		        {
			        return;
		        }

		        _userArchiveRecordAccessLevel = value;
		        OnChanged();
	        }
        }

        /// <inheritdoc />
        [DataMember(Name = "CanAdministerCompliance")]
        public bool CanAdministerCompliance
        {
            // Administering compliance and overriding it (CanOverrideCompliance further down) are
            // held in separate fields, so granting one does not grant the other.
            get => _canAdministerCompliance;
            set
            {
                if (_canAdministerCompliance == value)
                {
                    return;
                }

                _canAdministerCompliance = value;
                OnChanged();
            }
        }

        /// <inheritdoc />
        [DataMember(Name = "CanUpdateProfileImage")]
        public bool CanUpdateProfileImage
        {
            // The profile image, cover image and profile email flags are three independent fields,
            // each starting true, so each can be withdrawn without affecting the others.
            get => _canUpdateProfileImage;
            set
            {
                if (_canUpdateProfileImage == value)
                {
                    return;
                }

                _canUpdateProfileImage = value;
                OnChanged();
            }
        }

        /// <inheritdoc />
        [DataMember(Name = "CanUpdateProfileCoverImage")]
        public bool CanUpdateProfileCoverImage
        {
            get => _canUpdateProfileCoverImage;
            set
            {
                if (_canUpdateProfileCoverImage == value)
                {
                    return;
                }

                _canUpdateProfileCoverImage = value;
                OnChanged();
            }
        }

        /// <inheritdoc />
        [DataMember(Name = "CanUpdateProfileEmail")]
        public bool CanUpdateProfileEmail
        {
            get => _canUpdateProfileEmail;
            set
            {
                if (_canUpdateProfileEmail == value)
                {
                    return;
                }

                _canUpdateProfileEmail = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Uses the UserPermissionLevel enum from Ixledor.Common.Lib.Enums rather than a bool, and
        /// defaults to None.
        /// </summary>
        [DataMember(Name = "BankAccount")]
        public Ixledor.Common.Lib.Enums.UserPermissionLevel BankAccount
        {
            get => _bankAccount;
            set
            {
                // Compares the whole level value. Example: moving from None to another level and
                // back to None raises OnChanged twice, once for each real change.
                if (_bankAccount == value)
                {
                    return;
                }

                _bankAccount = value;
                OnChanged();
            }
        }

        /// <inheritdoc />
        [DataMember(Name = "CanOverrideCompliance")]
        public bool CanOverrideCompliance
        {
            get => _canOverrideCompliance;
            set
            {
                if (_canOverrideCompliance == value)
                {
                    return;
                }

                _canOverrideCompliance = value;
                OnChanged();
            }
        }

        /// <inheritdoc />
        [DataMember(Name = "CanOverrideConsent")]
        public bool CanOverrideConsent
        {
            get => _canOverrideConsent;
            set
            {
                // Same early return as the other setters, written on one line.
                if (_canOverrideConsent == value) return;

                _canOverrideConsent = value;
                OnChanged();
            }
        }


        /// <inheritdoc />
        [DataMember(Name = "CanOverrideMarketingExemptions")]
        public bool CanOverrideMarketingExemptions
        {
            get => _canOverrideMarketingExemptions;
            set
            {
                if (_canOverrideMarketingExemptions == value) return;

                _canOverrideMarketingExemptions = value;
                OnChanged();
            }
        }

        /// <inheritdoc />
        [DataMember(Name = "CanOverrideFrequentMarketing")]
        public bool CanOverrideFrequentMarketing
        {
            get => _canOverrideFrequentMarketing;
            set
            {
                // The frequent-marketing override is separate from the marketing-exemptions
                // override above; each starts true and is cleared on its own.
                if (_canOverrideFrequentMarketing == value) return;

                _canOverrideFrequentMarketing = value;
                OnChanged();
            }
        }



        /// <summary>
        /// Unlike the properties around it, this one has no inheritdoc.
        /// </summary>
        [DataMember(Name = "CanApproveExpenses")]
        public bool CanApproveExpenses
        {
            get => _canApproveExpenses;
            set
            {
                if (_canApproveExpenses == value) return;

                _canApproveExpenses = value;

                OnChanged();
            }
        }

        /// <summary>
        /// The property is named RecordAssigneeOption, but its type is RecordOwnerPermission; the
        /// default is MyCompany.
        /// </summary>
        [DataMember(Name = "RecordAssigneeOption")]
        public RecordOwnerPermission RecordAssigneeOption
        {
            get => _recordAssigneeOption;
            set
            {
                // Example: assigning MyCompany to a new instance returns here and raises no
                // change, because MyCompany is already the starting value.
                if (_recordAssigneeOption == value) return;

                _recordAssigneeOption = value;
                OnChanged();
            }
        }

        /// <inheritdoc />
        [DataMember(Name = "CanManagerGlobalGroups")]
        public bool CanManagerGlobalGroups
        {
            // The member is spelled "CanManagerGlobalGroups" and is stored under that name, so
            // correcting the spelling would change the stored name.
            get => _canManagerGlobalGroups;
            set
            {
                if (_canManagerGlobalGroups == value) return;

                _canManagerGlobalGroups = value;
                OnChanged();
            }
        }

        /// <inheritdoc />
        [DataMember(Name = "CanManageGlobalWordTemplates")]
        public bool CanManageGlobalWordTemplates
        {
            get => _canManageGlobalWordTemplates;
            set
            {
                if (_canManageGlobalWordTemplates == value) return;

                _canManageGlobalWordTemplates = value;
                OnChanged();
            }
        }

        /// <inheritdoc />
        [DataMember(Name = "CanSavePublicSearchTemplates")]
        public bool CanSavePublicSearchTemplates
        {
            get => _canSavePublicSearchTemplates;
            set
            {
                if (_canSavePublicSearchTemplates == value) return;

                _canSavePublicSearchTemplates = value;
                OnChanged();
            }
        }

        /// <inheritdoc />
        [DataMember(Name = "CanManageAssigneesForOtherUsers")]
        public bool CanManageAssigneesForOtherUsers
        {
            get => _canManageAssigneesForOtherUsers;
            set
            {
                if (_canManageAssigneesForOtherUsers == value) return;

                _canManageAssigneesForOtherUsers = value;
                OnChanged();
            }
        }

        /// <inheritdoc />
        [DataMember(Name = "CanManageExclusionsForOtherUsers")]
        public bool CanManageExclusionsForOtherUsers
        {
            get => _canManageExclusionsForOtherUsers;
            set
            {
                if (_canManageExclusionsForOtherUsers == value) return;

                _canManageExclusionsForOtherUsers = value;
                OnChanged();
            }
        }

        /// <inheritdoc />
        [DataMember(Name = "CommentManagementAccessLevel")]
        public UserEditAccessLevel CommentManagementAccessLevel
        {
            // Defaults to MyCommonEveryone, not to the enum's zero value.
            get => _commentManagementAccessLevel;
            set
            {
                if (_commentManagementAccessLevel == value) return;

                _commentManagementAccessLevel = value;
                OnChanged();
            }
        }

        /// <inheritdoc />
        [DataMember(Name = "CanManageSplitFeesForOtherUsers")]
        public bool CanManageSplitFeesForOtherUsers
        {
            get => _canManageSplitFeesForOtherUsers;
            set
            {
                if (_canManageSplitFeesForOtherUsers == value) return;

                _canManageSplitFeesForOtherUsers = value;
                OnChanged();
            }
        }

        /// <inheritdoc />
        [DataMember(Name = "CanAccessManagementUtility")]
        public bool CanAccessManagementUtility
        {
	        // This flag is stored on the general object; UserPermissionCollection also holds a
	        // separate ManagementUtility permissions area, and nothing shown links the two, so
	        // each is set on its own.
	        get => _canAccessManagementUtility;
	        set
	        {
		        if (_canAccessManagementUtility == value) return;

		        _canAccessManagementUtility = value;
		        OnChanged();
	        }
        }

        /// <inheritdoc />
        [DataMember(Name = "CanDeleteMainRecords")]
        public bool CanDeleteMainRecords
        {
	        get => _canDeleteMainRecords;
	        set
	        {
		        // Example: setting false on a new instance returns here without OnChanged, because
		        // false is already the starting value of this field.
		        if (_canDeleteMainRecords == value) return;

		        _canDeleteMainRecords = value;
		        OnChanged();
	        }
        }

        /// <summary>
        /// Carries no doc comment; it is stored under CanUpdateMarketingPreferences and starts
        /// true, separately from the marketing override flags.
        /// </summary>
        [DataMember(Name = "CanUpdateMarketingPreferences")]
        public bool CanUpdateMarketingPreferences
        {
            get => _canUpdateMarketingPreferences;
            set
            {
                if (_canUpdateMarketingPreferences == value)
                {
                    return;
                }
                _canUpdateMarketingPreferences = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Uses the same enum as UserReportingAccessLevel and also defaults to Colleague, but the
        /// two are stored and changed independently.
        /// </summary>
        [DataMember(Name = "AppointmentView")]
        public UserReportingAccessLevelValue AppointmentView
        {
            get => _appointmentView;
            set
            {
                if (_appointmentView == value)
                {
                    return;
                }
                _appointmentView = value;
                OnChanged();
            }
        }
    }
}
