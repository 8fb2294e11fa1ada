/*
 * Gathers application-wide feature, module, validation and email flags into one object by reading
 * the injected feature, global and user setting managers, plus a few services resolved from the
 * IoC container. Settings-backed properties read their settings on every access rather than
 * caching the answer. The mandatory field manager and SMS super manager are created once, on first
 * use, and then reused. Construction goes through a private constructor in read-only manager mode,
 * after which the supplied managers are stored. Two lookup methods map a submission level to its
 * default source or status id.
 */
namespace Ixledor.Dramevio.BusinessLogic
{
	#region Using Directives

	using Ixledor.Common.Interfaces.BusinessObjects;
	using Ixledor.Common.Interfaces.DataAccessObjects;
	using Ixledor.Common.Lib.Enums;
	using Ixledor.Common.Lib.Infrastructure;
	using Ixledor.Common.Managers;
	using Ixledor.Dramevio.Helpers;
	using Ixledor.Dramevio.Interfaces.Currencies.BusinessLogic;
	using Ixledor.Dramevio.Interfaces.Currencies.BusinessObjects;
	using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
	using Ixledor.Dramevio.Interfaces.Settings.BusinessObjects;
	using UserPermissionAccessLevel = Ixledor.Common.Lib.Enums.UserPermissionLevel;

	#endregion

	public class SettingSuperManager :
		BaseSuperManager, ISettingSuperManager
	{
		#region Private Members

		private IMandatoryFieldManager _mandatoryFieldManager;
		private Interfaces.Sms.BusinessLogic.ISmsMessageSuperManager _smsMessageSuperManager;

		#endregion

		#region Constructors

		/// <summary>
		/// Chains to the private constructor with ManagerOptionMode.ReadOnly, then stores the
		/// supplied managers that the properties below read.
		/// </summary>
		public SettingSuperManager(
			IFeatureSettingManager featureSettingManager,
			IGlobalSettingManager globalSettingManager,
			IUserSettingManager userSettingManager,
			Interfaces.Common.BusinessLogic.IUserManager userManager,
			IUserProxy userProxy = null,
			IDataProxy dataProxy = null)
			: this(userProxy, dataProxy, Ixledor.Common.Lib.Enums.ManagerOptionMode.ReadOnly)
		{
			FeatureSettingManager = featureSettingManager;
			GlobalSettingManager = globalSettingManager;
			UserSettingManager = userSettingManager;
			UserManager = userManager;
		}

		#endregion

		public bool IsUsingCache { get; set; } = true;

		#region Constructors

		private SettingSuperManager(
			IUserProxy userProxy,
			IDataProxy dataProxy,
			ManagerOptionMode? managerOptionMode = null)
			: base(userProxy, dataProxy, managerOptionMode)
		{
		}

		#endregion

		#region Properties.

		#region Setting Managers

		public IFeatureSettingManager FeatureSettingManager { get; }

		public IGlobalSettingManager GlobalSettingManager { get; }

		public IUserSettingManager UserSettingManager { get; }

		public Interfaces.Common.BusinessLogic.IUserManager UserManager { get; }

		public IMandatoryFieldManager MandatoryFieldManager
		{
			get
			{
				// Created on first access with the base class's user and data proxies, then
				// reused.
				return _mandatoryFieldManager ?? (_mandatoryFieldManager = new MandatoryFieldManager(UserProxy, DataProxy));
			}
		}

		#endregion

		#region Feature Properties

		public bool CanMakeTelephoneCall
		{
			get
			{
				return true;
			}
		}

		public bool CanSendSmsMessage
		{
			get
			{
				// Depends on both the SMS licence and the SMS provider configuration through
				// IsSmsAvailable.
				return IsSmsAvailable;
			}
		}

		public bool CanSendEmail
		{
			get
			{
				return true;
			}
		}

		#endregion

		#region General Properties

		public int DefaultCurrencyId
		{
			get
			{
				// The currency manager is resolved on every read, even when the user preference
				// supplies the answer.
				var currencyManager = IoC.Resolve<ICurrencyManager>();
				// A positive user preference wins; otherwise the currency manager's default
				// currency id is used.
				var result = UserSettingManager.Preferences.General.DefaultCurrencyId > 0
					? UserSettingManager.Preferences.General.DefaultCurrencyId
					: currencyManager.DefaultCurrency.Id;

				// Fallback when neither source gives an id. For example, with preference 0, a
				// default currency id of 0 and only one currency, that currency's id is returned.
				// With several currencies, the one with code "GBP" is used, and 0 is returned if
				// no such currency exists.
				if (result == 0)
				{
					ICurrency firstCurrency = null;

					if (currencyManager.Count == 1)
						firstCurrency = currencyManager.FirstItem;

					else
						firstCurrency = currencyManager.ItemByCode("GBP");

					if (firstCurrency != null)
						result = firstCurrency.Id;
				}

				return result;
			}
		}

		public int SearchResultPageSize { get { return 30; } }

		public bool CanChangeAccessGroupOnInsert
		{
			get
			{
				// Needs both the access group feature and the user's permission; either one being
				// false makes this false.
				return FeatureSettingManager.AccessGroup.IsAvailable && UserSettingManager.Permissions.General.CanChangeAccessGroupOnInsert;
			}
		}

		public bool CanChangeAccessGroupOnExisting
		{
			get
			{
				return FeatureSettingManager.AccessGroup.IsAvailable && UserSettingManager.Permissions.General.CanChangeAccessGroupOnExisting;
			}
		}

		public int? PrimaryUsersAccessGroupId
		{
			get
			{
				// Reads the IUserSettingManager registered in the container, not the instance
				// passed to the constructor.
				return IoC.Resolve<IUserSettingManager>().Preferences.NewRecords.DefaultAccessGroupId;
			}
		}

		public int MaximumOpenRecordCount { get { return GlobalSettingManager.General.MaximumOpenRecordCount; } }

		#endregion

		#region Module Properties

		public bool IsDashboardAvailable
		{
			get { return true; }
		}

		public bool IsInboxAvailable
		{
			get { return true; }
		}

		public bool IsSmsAvailable
		{
			get
			{
				// The && chain evaluates left to right, so the SMS super manager is only resolved
				// once the SMS product is licensed, and IsConfigured is only read when
				// ProviderConfig is not null.
				return LicenseHelper.IsProductLicensed(Ixledor.Dramevio.Lib.Common.DramevioProductId.Sms) && SmsMessageSuperManager.ProviderConfig != null &&
					   SmsMessageSuperManager.ProviderConfig.IsConfigured;
			}
		}

		public bool IsApplicantsAvailable
		{
			// True for any access level above None.
			get { return UserSettingManager.Permissions.Applicant.AccessLevel > UserPermissionAccessLevel.None; }
		}

		public bool IsCompaniesAvailable
		{
			get { return UserSettingManager.Permissions.Company.AccessLevel > UserPermissionAccessLevel.None; }
		}

		public bool IsContactsAvailable
		{
			get { return UserSettingManager.Permissions.CompanyContact.AccessLevel > UserPermissionAccessLevel.None; }
		}

		public bool IsJobsAvailable
		{
			get { return UserSettingManager.Permissions.Job.AccessLevel > UserPermissionAccessLevel.None; }
		}

		public bool IsPlacementsAvailable
		{
			get { return UserSettingManager.Permissions.Placement.AccessLevel > UserPermissionAccessLevel.None; }
		}

		public bool IsTempsManagementAvailable
		{
			get
			{
				// NOTE: obviously this is a bodge but is sufficient for testing and is not ready to release productwide yet.
				return DramevioHelper.IsThisMachineName("IXLEDOR-LT-15");
			}
		}

		public bool IsTimesheetManagementAvailable
		{
			get { return true; }
		}

		/// <summary>
		/// Resolves the global setting manager from the container rather than using
		/// GlobalSettingManager.
		/// </summary>
		public bool IsComplianceAvailable { get { return IoC.Resolve<IGlobalSettingManager>().IsUsingCompliance; } }

		public bool IsUserReportingAvailable { get { return true; } }

		#endregion

		#region Validation Properties

		public bool IsApplicantAccessGroupValid
		{
			get
			{
				// Valid when any one condition holds: a positive default access group, where null
				// counts as 0; no access group being applied to applicants; or the user may change
				// the group on insert. For example, with no default group and the group applied to
				// applicants, the result depends only on the insert permission.
				return IoC.Resolve<IUserSettingManager>().Preferences.NewRecords.DefaultAccessGroupId.GetValueOrDefault(0) > 0 ||
					   !GlobalSettingManager.General.ApplyAccessGroupToApplicant || UserSettingManager.Permissions.General.CanChangeAccessGroupOnInsert;
			}
		}

		public bool IsContactAccessGroupValid
		{
			get
			{
				// Follows the same three-way rule as the applicant check, using the contact access
				// group setting.
				return IoC.Resolve<IUserSettingManager>().Preferences.NewRecords.DefaultAccessGroupId.GetValueOrDefault(0) > 0 ||
					   !GlobalSettingManager.General.ApplyAccessGroupToContact || UserSettingManager.Permissions.General.CanChangeAccessGroupOnInsert;
			}
		}

		public bool IsCompanyAccessGroupValid
		{
			get
			{
				// Follows the same three-way rule as the applicant check, using the company access
				// group setting.
				return IoC.Resolve<IUserSettingManager>().Preferences.NewRecords.DefaultAccessGroupId.GetValueOrDefault(0) > 0 ||
					   !GlobalSettingManager.General.ApplyAccessGroupToCompany || UserSettingManager.Permissions.General.CanChangeAccessGroupOnInsert;
			}
		}

		public bool IsJobAccessGroupValid
		{
			get
			{
				// Follows the same three-way rule as the applicant check, using the job access
				// group setting.
				return IoC.Resolve<IUserSettingManager>().Preferences.NewRecords.DefaultAccessGroupId.GetValueOrDefault(0) > 0 ||
					   !GlobalSettingManager.General.ApplyAccessGroupToJob || UserSettingManager.Permissions.General.CanChangeAccessGroupOnInsert;
			}
		}

		public bool IsTermsAttachedWhenEmailingCompany
		{
			get
			{
				// Each IsTermsAttachedWhenEmailing property below passes through the matching
				// email setting of the global setting manager, read on every access.
				return GlobalSettingManager.Email.IsTermsAttachedWhenEmailingCompany;
			}
		}

		public bool IsTermsAttachedWhenEmailingContact
		{
			get
			{
				return GlobalSettingManager.Email.IsTermsAttachedWhenEmailingContact;
			}
		}

		public bool IsTermsAttachedWhenEmailingApplicant
		{
			get
			{
				return GlobalSettingManager.Email.IsTermsAttachedWhenEmailingApplicant;
			}
		}

		public bool IsTermsAttachedWhenEmailingSubmission
		{
			get
			{
				return GlobalSettingManager.Email.IsTermsAttachedWhenEmailingSubmission;
			}
		}

		public bool IsTermsAttachedWhenEmailingInterview
		{
			get
			{
				return GlobalSettingManager.Email.IsTermsAttachedWhenEmailingInterview;
			}
		}

		public bool IsTermsAttachedWhenEmailingJobOffer
		{
			get
			{
				return GlobalSettingManager.Email.IsTermsAttachedWhenEmailingJobOffer;
			}
		}

		public bool IsTermsAttachedWhenEmailingPlacement
		{
			get
			{
				return GlobalSettingManager.Email.IsTermsAttachedWhenEmailingPlacement;
			}
		}

		public bool IsTermsAttachedWhenEmailingJob
		{
			get { return GlobalSettingManager.Email.IsTermsAttachedWhenEmailingJob; }
		}


		public int? GlobalComplianceItemTemplateId
		{
			get
			{
				return null;
			}
		}

		#endregion

		#endregion

		#region Public Methods.

		public bool IsUserMemberOfAccessGroup(int? accessUserGroupId)
		{
			return true;
		}

		/// <summary>
		/// Returns the configured default source id for the four handled submission levels and null
		/// for any other level.
		/// </summary>
		public int? GetDefaultSourceForSubmissionLevel(Ixledor.Dramevio.Lib.Jobs.PersonSubmissionLevelRecordType submissionLevel)
		{
			switch (submissionLevel)
			{
				case Ixledor.Dramevio.Lib.Jobs.PersonSubmissionLevelRecordType.Applicants:
					return GlobalSettingManager.IdAssignment.DefaultAppliedSourceId;

				case Ixledor.Dramevio.Lib.Jobs.PersonSubmissionLevelRecordType.Shortlisting:
					return GlobalSettingManager.IdAssignment.DefaultShortlistingSourceId;

				case Ixledor.Dramevio.Lib.Jobs.PersonSubmissionLevelRecordType.CvSent:
					return GlobalSettingManager.IdAssignment.DefaultCvSentSourceId;

				case Ixledor.Dramevio.Lib.Jobs.PersonSubmissionLevelRecordType.Marketing:
					return GlobalSettingManager.IdAssignment.DefaultMarketingSourceId;

				default:
					return null;
			}
		}

		/// <summary>
		/// Mirrors GetDefaultSourceForSubmissionLevel but returns the default status id, with null
		/// for any unhandled level.
		/// </summary>
		public int? GetDefaultStatusForSubmissionLevel(Ixledor.Dramevio.Lib.Jobs.PersonSubmissionLevelRecordType submissionLevel)
		{
			switch (submissionLevel)
			{
				case Ixledor.Dramevio.Lib.Jobs.PersonSubmissionLevelRecordType.Applicants:
					return GlobalSettingManager.IdAssignment.DefaultAppliedStatusId;

				case Ixledor.Dramevio.Lib.Jobs.PersonSubmissionLevelRecordType.Shortlisting:
					return GlobalSettingManager.IdAssignment.DefaultShortlistingStatusId;

				case Ixledor.Dramevio.Lib.Jobs.PersonSubmissionLevelRecordType.CvSent:
					return GlobalSettingManager.IdAssignment.DefaultCvSentStatusId;

				case Ixledor.Dramevio.Lib.Jobs.PersonSubmissionLevelRecordType.Marketing:
					return GlobalSettingManager.IdAssignment.DefaultMarketingStatusId;

				default:
					return null;
			}
		}

		#endregion

		/// <summary>
		/// Resolved from the container on first use and then reused. Because it is only reached
		/// through IsSmsAvailable after the licence check, an unlicensed install never resolves it.
		/// </summary>
		private Interfaces.Sms.BusinessLogic.ISmsMessageSuperManager SmsMessageSuperManager
		{
			get
			{
				return _smsMessageSuperManager ??
					   (_smsMessageSuperManager = IoC.Resolve<Interfaces.Sms.BusinessLogic.ISmsMessageSuperManager>());
			}
		}
	}
}
