/*
 * Holds the filter settings for a live-jobs search and round-trips them through JSON. Typed
 * properties store each criterion and raise a change notification only when a value really
 * changes. ShouldSerialize methods decide which members are written, so unset or default criteria
 * are left out of the stored JSON. GetJson writes the object, and UpdateParameters reads a JSON
 * string back into a fresh instance before copying it over this one. DoInitialize and SetToDefault
 * reset the criteria to their starting values, and UserOption keeps the user-scope enum and its
 * three boolean flags in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessLogic
{
	/// <summary>
	/// Under the DataContract opt-in, only members marked DataMember belong to the serialised
	/// contract, so OwnerUserId, AccessGroupUserId and TeamUserId are not part of it.
	/// </summary>
	[DataContract]
	public class LiveJobParameters : BaseSelectParameters, ILiveJobParameters
	{
		#region - data -

		private int? _companyId;
		private int? _companyContactId;
		private bool _isContract;
		private bool _isPermanent;
		private bool _isTemporary;
		private int? _ownerUserId;
		private int? _accessGroupUserId;
		private DateTime? _createdFromDate;
		private DateTime? _createdToDate;
		private int? _agencyCompanyId;
		private SearchValueType? _jobFunctionListItemOption;
		private SearchValueType? _businessTypeListItemOption;
		private string _reference;
		private bool? _isJustHotJobs;
		private bool _isJustMine;
		private int? _teamUserId;
		private bool _isIncludeStats;
		private decimal? _probability;
		private List<int> _jobStatusListItemIdList;
		private SearchValueType? _jobStatusListItemOption;
		private bool _isDeadlinePassed;
		private string _jobTitle;


		private bool _isMyTeam;

		private bool _includeCreatedBy;
		private bool _includeObtainedBy;
		private bool _includeOwnedBy;
		private bool _isCustom;
        /// <summary>
        /// Starts at MyItems rather than None, so the UserOption getter's fallback from the flags
        /// only applies after None has been assigned explicitly.
        /// </summary>
        private UserFilterMultiOption _userOption = UserFilterMultiOption.MyItems;
        #endregion

        #region - construction and destruction -

        public LiveJobParameters() : base(true, false)
		{
			// The fixed Guid identifies this parameter type to the base class, so every instance
			// reports the same one.
			SetGuid(new Guid("283605BA-9374-4DB7-B599-AD023E2FB85F"));

			// The lists are created before InitializeParameters because DoInitialize calls Clear
			// on JobFunctionListItemIdList without a null check and would throw if the list did
			// not yet exist.
			JobFunctionListItemIdList = new List<int>();
			BusinessTypeListItemIdList = new List<int>();
			_jobStatusListItemIdList = new List<int>();

			// update parameters
			InitializeParameters();


		}

		#endregion

		#region - public properties -

		[DataMember(Name = "JobTitle")]
		public string JobTitle
		{
			get => _jobTitle;
			set
			{
				// Each setter returns early on an equal value, so listeners get a change
				// notification only on a real change and assigning the same value twice raises
				// nothing.
				if (_jobTitle == value) return;
				_jobTitle = value;
				OnPropertyChanged("JobTitle");
			}
		}

		[DataMember(Name = "CompanyId")]
		public int? CompanyId
		{
			get => _companyId;
			set
			{
				if (_companyId == value) return;
				_companyId = value;
				OnPropertyChanged("CompanyId");
			}
		}

		/// <summary>
		/// Serialised under the key CompanyContractId, which differs from the property name, so
		/// JSON produced or read elsewhere must use that key.
		/// </summary>
		[DataMember(Name = "CompanyContractId")]
		public int? CompanyContactId
		{
			get => _companyContactId;
			set
			{
				if (_companyContactId == value) return;
				_companyContactId = value;
				OnPropertyChanged("CompanyContactId");
			}
		}

		[DataMember(Name = "IsContract")]
		public bool IsContract
		{
			get => _isContract;
			set
			{
				if (_isContract == value) return;
				_isContract = value;
				OnPropertyChanged("IsContract");
			}
		}

		[DataMember(Name = "IsPermanent")]
		public bool IsPermanent
		{
			get => _isPermanent;
			set
			{
				if (_isPermanent == value) return;
				_isPermanent = value;
				OnPropertyChanged("IsPermanent");
			}
		}

		[DataMember(Name = "IsTemporary")]
		public bool IsTemporary
		{
			get => _isTemporary;
			set
			{
				if (_isTemporary == value) return;
				_isTemporary = value;
				OnPropertyChanged("IsTemporary");
			}
		}

		public int? OwnerUserId
		{
			get => _ownerUserId;
			set
			{
				if (_ownerUserId == value) return;
				_ownerUserId = value;
				OnPropertyChanged("OwnerUserId");
			}
		}

		public int? AccessGroupUserId
		{
			get => _accessGroupUserId;
			set
			{
				if (_accessGroupUserId == value) return;
				_accessGroupUserId = value;
				OnPropertyChanged("AccessGroupUserId");
			}
		}

		[DataMember(Name = "CreatedFromDate")]
		public DateTime? CreatedFromDate
		{
			get => _createdFromDate;
			set
			{
				if (_createdFromDate == value) return;
				_createdFromDate = value;
				OnPropertyChanged("CreatedFromDate");
			}
		}

		[DataMember(Name = "CreatedToDate")]
		public DateTime? CreatedToDate
		{
			get => _createdToDate;
			set
			{
				if (_createdToDate == value) return;
				_createdToDate = value;
				OnPropertyChanged("CreatedToDate");
			}
		}

		[DataMember(Name = "AgencyCompanyId")]
		public int? AgencyCompanyId
		{
			get => _agencyCompanyId;
			set
			{
				if (_agencyCompanyId == value) return;
				_agencyCompanyId = value;
				OnPropertyChanged("AgencyCompanyId");
			}
		}

		[DataMember(Name = "JobFunctionListItemIdList")]
		public List<int> JobFunctionListItemIdList { get; private set; }

		[DataMember(Name = "JobFunctionListItemOption")]
		public SearchValueType? JobFunctionListItemOption
		{
			get => _jobFunctionListItemOption;
			set
			{
				if (_jobFunctionListItemOption == value) return;
				_jobFunctionListItemOption = value;
				OnPropertyChanged("JobFunctionListItemOption");
			}
		}

		[DataMember(Name = "BusinessTypeListItemIdList")]
		public List<int> BusinessTypeListItemIdList { get; private set; }

		[DataMember(Name = "BusinessTypeListItemOption")]
		public SearchValueType? BusinessTypeListItemOption
		{
			get => _businessTypeListItemOption;
			set
			{
				if (_businessTypeListItemOption == value) return;
				_businessTypeListItemOption = value;
				OnPropertyChanged("BusinessTypeListItemOption");
			}
		}

		[DataMember(Name = "Reference")]
		public string Reference
		{
			get => _reference;
			set
			{
				if (_reference == value) return;
				_reference = value;
				OnPropertyChanged("Reference");
			}
		}

		[DataMember(Name = "IsJustHotJobs")]
		public bool? IsJustHotJobs
		{
			get => _isJustHotJobs;
			set
			{
				if (_isJustHotJobs == value) return;
				_isJustHotJobs = value;
				OnPropertyChanged("IsJustHotJobs");
			}
		}

		[DataMember(Name = "IsJustMine")]
		public bool IsJustMine
		{
			get => _isJustMine;
			set
			{
				if (_isJustMine == value) return;
				_isJustMine = value;
				OnPropertyChanged("IsJustMine");
			}
		}

		[DataMember(Name = "IsCustom")]
		public bool IsCustom
		{
			get => _isCustom;
			set
			{
				if (value == _isCustom) return;
				_isCustom = value;
				OnPropertyChanged("IsCustom");
			}
		}

		[DataMember(Name = "IsMyTeam")]
		public bool IsMyTeam
		{
			get => _isMyTeam;
			set
			{
				if (_isMyTeam == value) return;
				_isMyTeam = value;
				OnPropertyChanged("IsMyTeam");
			}
		}

		[DataMember(Name = "UserOption")]
		public UserFilterMultiOption UserOption
		{
			// Falls back to a value derived from the flags only when the stored option is None,
			// with IsJustMine taking precedence over IsMyTeam. For example, with None stored,
			// _isJustMine false and _isMyTeam true, the getter stores and returns MyTeam.
			get
			{
				if (_userOption == UserFilterMultiOption.None)
				{
					if (_isJustMine) _userOption = UserFilterMultiOption.MyItems;
					else if (_isMyTeam) _userOption = UserFilterMultiOption.MyTeam;
					else _userOption = UserFilterMultiOption.Everyone;
				}
				return _userOption;
			}
			set
			{
				// The comparison is against the stored field, not the getter, so a stored None is
				// not converted by the getter before the comparison.
				if (value == _userOption) return;
				// All three flags are rewritten on every change, so at most one of them is true.
				// Everyone, or any other value not tested here, clears all three. Each flag raises
				// its own notification before UserOption raises its own.
				IsCustom = value == UserFilterMultiOption.Custom;
				IsMyTeam = value == UserFilterMultiOption.MyTeam;
				IsJustMine = value == UserFilterMultiOption.MyItems;
				_userOption = value;
				OnPropertyChanged("UserOption");
			}
		}

		public int? TeamUserId
		{
			get => _teamUserId;
			set
			{
				if (_teamUserId == value) return;
				_teamUserId = value;
				OnPropertyChanged("TeamUserId");
			}
		}

		[DataMember(Name = "IsIncludeStats")]
		public bool IsIncludeStats
		{
			get => _isIncludeStats;
			set
			{
				if (_isIncludeStats == value) return;
				_isIncludeStats = value;
				OnPropertyChanged("IsIncludeStats");
			}
		}

		[DataMember(Name = "Probability")]
		public decimal? Probability
		{
			get => _probability;
			set
			{
				if (_probability == value) return;
				_probability = value;
				OnPropertyChanged("Probability");
			}
		}

		[DataMember(Name = "JobStatusListItemIdList")]
		public List<int> JobStatusListItemIdList
		{
			get => _jobStatusListItemIdList;
			// Unlike the other setters, this one has no equality check, so it raises a
			// notification on every assignment and accepts null. That is why DoInitialize and the
			// JobStatus ShouldSerialize methods use the null-conditional operator.
			set
			{
				_jobStatusListItemIdList = value;
				OnPropertyChanged("JobStatusListItemIdList");
			}
		}

		[DataMember(Name = "JobStatusListItemOption")]
		public SearchValueType? JobStatusListItemOption
		{
			get => _jobStatusListItemOption;
			set
			{
				if (_jobStatusListItemOption == value) return;
				_jobStatusListItemOption = value;
				OnPropertyChanged("JobStatusListItemOption");
			}
		}

		[DataMember(Name = "IsDeadlinePassed")]
		public bool IsDeadlinePassed
		{
			get => _isDeadlinePassed;
			set
			{
				if (_isDeadlinePassed == value) return;
				_isDeadlinePassed = value;
				OnPropertyChanged("IsDeadlinePassed");
			}
		}

		[DataMember(Name = "IncludeCreatedBy")]
		public bool IncludeCreatedBy
		{
			get => _includeCreatedBy;
			set
			{
				if (value == _includeCreatedBy) return;
				_includeCreatedBy = value;
				OnPropertyChanged("IncludeCreatedBy");
			}
		}

		/// <summary>
		/// Serialised under the key IsProcuredByMe, not under the property name.
		/// </summary>
		[DataMember(Name = "IsProcuredByMe")]
		public bool IncludeObtainedBy
		{
			get => _includeObtainedBy;
			set
			{
				if (value == _includeObtainedBy) return;
				_includeObtainedBy = value;
				OnPropertyChanged("IncludeObtainedBy");
			}
		}

		[DataMember(Name = "IncludeOwnedBy")]
		public bool IncludeOwnedBy
		{
			get => _includeOwnedBy;
			set
			{
				if (value == _includeOwnedBy) return;
				_includeOwnedBy = value;
				OnPropertyChanged("IncludeOwnedBy");
			}
		}

		/// <summary>
		/// Auto-property with no change notification and no initial list, so it stays null until a
		/// caller or deserialisation sets it.
		/// </summary>
		[DataMember(Name = "UserIdList")]
		public List<int> UserIdList { get; set; }

		#endregion

		#region - json serialisation methods -

		/// <summary>
		/// These methods follow the ShouldSerializeXxx naming pattern that the JSON serialiser
		/// checks before writing a member. Nullable criteria are written only when they have a
		/// value, and strings are written only when they are non-empty.
		/// </summary>
		public bool ShouldSerializeCompanyId()
		{
			return CompanyId.HasValue;
		}

		public bool ShouldSerializeCompanyContractId()
		{
			return CompanyContactId.HasValue;
		}

		/// <summary>
		/// Always true, so the three job-type flags are written even when false, and a reload
		/// restores an explicit false rather than a default.
		/// </summary>
		public bool ShouldSerializeIsContract()
		{
			return true;
		}

		public bool ShouldSerializeIsPermanent()
		{
			return true;
		}

		public bool ShouldSerializeIsTemporary()
		{
			return true;
		}

		public bool ShouldSerializeCreatedFromDate()
		{
			return CreatedFromDate.HasValue;
		}

		public bool ShouldSerializeCreatedToDate()
		{
			return CreatedToDate.HasValue;
		}

		public bool ShouldSerializeAgencyCompanyId()
		{
			return AgencyCompanyId.HasValue;
		}

		public bool ShouldSerializeJobFunctionListItemIdList()
		{
			// The id list and its option share the same condition, so they are written or omitted
			// together. Both are written only when an option is set, that option is not
			// SpecifiedValues, and the list holds at least one id.
			if (JobFunctionListItemOption.HasValue && JobFunctionListItemOption.Value != SearchValueType.SpecifiedValues)
				return JobFunctionListItemIdList.Any();

			return
				false;
		}

		public bool ShouldSerializeJobFunctionListItemOption()
		{
			if (JobFunctionListItemOption.HasValue && JobFunctionListItemOption.Value != SearchValueType.SpecifiedValues)
				return JobFunctionListItemIdList.Any();

			return
				false;
		}

		public bool ShouldSerializeBusinessTypeListItemIdList()
		{
			if (BusinessTypeListItemOption.HasValue && BusinessTypeListItemOption.Value != SearchValueType.SpecifiedValues)
				return BusinessTypeListItemIdList.Any();

			return
				false;
		}

		public bool ShouldSerializeBusinessTypeListItemOption()
		{
			if (BusinessTypeListItemOption.HasValue && BusinessTypeListItemOption.Value != SearchValueType.SpecifiedValues)
				return BusinessTypeListItemIdList.Any();

			return
				false;
		}

		public bool ShouldSerializeReference()
		{
			return !Reference.IsNullOrEmpty();
		}

		public bool ShouldSerializeIsJustHotJobs()
		{
			return IsJustHotJobs.HasValue;
		}

		public bool ShouldSerializeJobTitle()
		{
			return !JobTitle.IsNullOrEmpty();
		}

		public bool ShouldSerializeIsJustMine()
		{
			return true;
		}

		public bool ShouldSerializeIsMyTeam()
		{
			return true;
		}

		public bool ShouldSerializeIsProcuredByMe()
		{
			return true;
		}

		public bool ShouldSerializeIsIncludeStats()
		{
			// Written only when true, so a false value is omitted and a reload falls back to the
			// instance's own default.
			return IsIncludeStats;
		}

		public bool ShouldSerializeProbability()
		{
			return Probability.HasValue;
		}

		public bool ShouldSerializeJobStatusListItemIdList()
		{
			if (JobStatusListItemOption.HasValue && JobStatusListItemOption.Value != SearchValueType.SpecifiedValues)
				return JobStatusListItemIdList?.Any() == true;

			return
				false;
		}

		public bool ShouldSerializeJobStatusListItemOption()
		{
			if (JobStatusListItemOption.HasValue && JobStatusListItemOption.Value != SearchValueType.SpecifiedValues)
				return JobStatusListItemIdList?.Any() == true;

			return
				false;
		}

		public bool ShouldSerializeIsDeadlinePassed()
		{
			return true;
		}

		#endregion

		protected override string GetJson()
        {
			// Serialises the whole instance, so the ShouldSerialize rules above decide what ends
			// up in the stored string.
			return JsonConvertHelper.Serialise(this);
        }

		protected override void UpdateParameters(string jsonString, bool keepDates)
		{
			// Deserialises into a separate instance and copies its values onto this one through
			// CloneParams, so this object keeps its identity and existing references to it stay
			// valid. keepDates is passed through unchanged.
			var Clone = JsonConvertHelper.Deserialise<LiveJobParameters>(jsonString);

			// clone everything
			CloneParams(Clone, keepDates);
		}

		protected override void DoInitialize()
		{
			// The base reset runs first, so the job-specific defaults below override anything the
			// base sets.
			base.DoInitialize();

			UserOption = UserFilterMultiOption.MyItems;

			IsJustHotJobs = false;

			IsPermanent = true;
			IsContract = true;
			IsTemporary = true;

			IsDeadlinePassed = false;

			JobFunctionListItemIdList.Clear();
			JobFunctionListItemOption = SearchValueType.AllItems;

			JobStatusListItemIdList?.Clear();
			JobStatusListItemOption = SearchValueType.AllItems;

			// Zero rather than null, so after initialisation ShouldSerializeProbability returns
			// true and a Probability of 0 is written out.
			Probability = 0;
		}

		protected override void SetToDefault()
		{
			// Sets the user scope to MyItems and turns on all three include flags; unlike
			// DoInitialize, it leaves every other criterion untouched.
			UserOption = UserFilterMultiOption.MyItems;
			IncludeObtainedBy = true;
			IncludeOwnedBy = true;
			IncludeCreatedBy = true;
		}
	}
}
