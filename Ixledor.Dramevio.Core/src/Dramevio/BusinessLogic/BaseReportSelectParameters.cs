using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessLogic
{
	/// <summary>
	/// Basic params for report filter option
	/// </summary>
	[DataContract]
	public class BaseReportSelectParameters : BaseSelectParameters, IBaseReportSelectParameters
	{
		#region Fields

		private DateTime? _fromDate;
		private DateTime? _toDate;
		private bool _isWorkTypePermanent;
		private bool _isWorkTypeContract;
		private bool _isWorkTypeTemporary;
		private int? _selectedRecordGroupId;
		private int? _selectedSearchId;
		private int? _currencyId;
		private int? _selectedCompanyId;
		private GroupByOption _groupByOption;

		private IList<int> _createdUserIds;
		private IList<int> _mainContactIds;
		private IList<int> _termsStatusIdList;
		private IList<int> _userGroupIds;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// default constructor
		/// </summary>
		public BaseReportSelectParameters()
		{
			// These defaults are set before SetInitialState so they hold during the first
			// initialization. GroupByOption.User is also the value ShouldSerializeGroupByOption
			// leaves out of the JSON.
			SaveCurrencyId = true;
			UserBothTeamsAndGroups = false;
			GroupByOption = GroupByOption.User;

			// This runs DoInitialize, which resolves ISettingSuperManager, so IoC must be able to
			// supply it whenever this type is constructed.
			SetInitialState();
		}

		#endregion Constructors

		#region Public properties

		/// <summary>
		/// Filter. FromDate
		/// </summary>
		[DataMember(Name = "FromDate")]
		public DateTime? FromDate
		{
			get { return _fromDate; }

			set
			{
				if (value == _fromDate) return;
				_fromDate = value;
				OnPropertyChanged("FromDate");
			}
		}

		/// <summary>
		/// Filter. ToDate
		/// </summary>
		[DataMember(Name = "ToDate")]
		public DateTime? ToDate
		{
			get { return _toDate; }

			set
			{
				if (value == _toDate) return;
				_toDate = value;
				OnPropertyChanged("ToDate");
			}
		}

		#region Collections

		/// <summary>
		/// Filter. sales user ids
		/// </summary>
		[DataMember(Name = "CreatedUserIds")]
		public IList<int> CreatedUserIds
		{
			get
			{
				// The list is created on first read, so the getter never returns null. A null
				// passed to the setter is replaced by an empty list on the next read.
				return _createdUserIds
					   ?? (_createdUserIds = new List<int>());
			}
			set { _createdUserIds = value; }
		}

		/// <summary>
		/// Filter. SelectedCompanyId
		/// </summary>
		[DataMember(Name = "SelectedCompanyId")]
		public int? SelectedCompanyId
		{
			get { return _selectedCompanyId; }

			set
			{
				if (value == _selectedCompanyId) return;
				_selectedCompanyId = value;
				OnPropertyChanged("SelectedCompanyId");
			}
		}

		/// <summary>
		/// Filter. MainContactIds
		/// </summary>
		[DataMember(Name = "MainContactIds")]
		public IList<int> MainContactIds
		{
			get
			{
				return _mainContactIds
					   ?? (_mainContactIds = new List<int>());
			}
			set { _mainContactIds = value; }
		}


		/// <summary>
		/// Filter. IsWorkTypePermanent
		/// </summary>
		[DataMember(Name = "IsWorkTypePermanent")]
		public bool IsWorkTypePermanent
		{
			get { return _isWorkTypePermanent; }

			set
			{
				if (_isWorkTypePermanent == value)
					return;
				_isWorkTypePermanent = value;
				OnPropertyChanged("IsWorkTypePermanent");
			}
		}

		/// <summary>
		/// Filter. IsWorkTypeContract
		/// </summary>
		[DataMember(Name = "IsWorkTypeContract")]
		public bool IsWorkTypeContract
		{
			get { return _isWorkTypeContract; }

			set
			{
				if (_isWorkTypeContract == value)
					return;
				_isWorkTypeContract = value;
				OnPropertyChanged("IsWorkTypeContract");
			}
		}

		/// <summary>
		/// Filter. IsWorkTypeTemporary
		/// </summary>
		[DataMember(Name = "IsWorkTypeTemporary")]
		public bool IsWorkTypeTemporary
		{
			get { return _isWorkTypeTemporary; }

			set
			{
				if (_isWorkTypeTemporary == value)
					return;
				_isWorkTypeTemporary = value;
				OnPropertyChanged("IsWorkTypeTemporary");
			}
		}

		/// <summary>
		/// Filter. SelectedRecordGroupId
		/// </summary>
		[DataMember(Name = "SelectedRecordGroupId")]
		public int? SelectedRecordGroupId
		{
			get { return _selectedRecordGroupId; }

			set
			{
				if (value == _selectedRecordGroupId) return;
				_selectedRecordGroupId = value;
				OnPropertyChanged("SelectedRecordGroupId");
			}
		}

		/// <summary>
		/// Filter. SelectedSearchId
		/// </summary>
		[DataMember(Name = "SelectedSearchId")]
		public int? SelectedSearchId
		{
			get { return _selectedSearchId; }

			set
			{
				if (value == _selectedSearchId)
					return;
				_selectedSearchId = value;
				OnPropertyChanged("SelectedSearchId");
			}
		}

		/// <summary>
		/// Filter. CurrencyId
		/// </summary>
		[DataMember(Name = "CurrencyId")]
		public int? CurrencyId
		{
			get { return _currencyId; }

			set
			{
				if (value == _currencyId)
					return;
				_currencyId = value;
				OnPropertyChanged("CurrencyId");
			}
		}

		/// <summary>
		/// Terms status ids.
		/// </summary>
		[DataMember(Name = "TermsStatusIdList")]
		public IList<int> TermsStatusIdList
		{
			get
			{
				return _termsStatusIdList
					   ?? (_termsStatusIdList = new List<int>());
			}
			set { _termsStatusIdList = value; }
		}

		/// <summary>
		/// Filter. UserGroupIds
		/// </summary>
		[DataMember(Name = "UserGroupIds")]
		public IList<int> UserGroupIds
		{
			get
			{
				return _userGroupIds
					   ?? (_userGroupIds = new List<int>());
			}
			set { _userGroupIds = value; }
		}

		/// <summary>
		/// Filter. Group contacts by Teams or Users
		/// </summary>
		[DataMember(Name = "GroupByOption")]
		public GroupByOption GroupByOption
		{
			get { return _groupByOption; }
			set
			{
				if (value == _groupByOption)
					return;
				_groupByOption = value;
				OnPropertyChanged("GroupByOption");
			}
		}

		#endregion Collections

		#endregion Public properties

		#region Protected properties

		/// <summary>
		/// Property which indicates whether the CurrencyId should be serialized on save or not.
		/// </summary>
		protected bool SaveCurrencyId { get; set; }

		/// <summary>
		/// When true, both CreatedUserIds and UserGroupIds are saved whatever GroupByOption is.
		/// </summary>
		protected bool UserBothTeamsAndGroups { get; set; }

		#endregion Protected properties

		#region Implementation of IBaseReportSelectParameters

		/// <summary>
		/// FromDate used in report queries.
		/// <para>If FromDate is not set ( equal DateTime.MinValue ) prop return DateTime.MinValue.</para>
		/// </summary>
		public DateTime ReportFromDate
		{
			// An unset FromDate becomes DateTime.MinValue, so the report has no lower bound.
			get { return FromDate ?? DateTime.MinValue; }
		}

		/// <summary>
		/// ToDate used in report queries.
		/// <para>
		/// If ToDate is not set ( equal DateTime.MinValue ) prop return <see cref="DateTime.Now" />.
		/// </para>
		/// </summary>
		public DateTime ReportToDate
		{
			// An unset ToDate is read as DateTime.Now on every call, so two reads can differ.
			get { return ToDate ?? DateTime.Now; }
		}

		#endregion Implementation of IBaseReportSelectParameters

		#region Public methods

		/// <summary>
		/// SuppressDateSave is set only while InternalGetJson runs with suppressDates, as it does
		/// in SaveParameters. Dates are then left out of that JSON.
		/// </summary>
		public bool ShouldSerializeFromDate()
		{
			return !SuppressDateSave;
		}

		public bool ShouldSerializeToDate()
		{
			return !SuppressDateSave;
		}

		/// <summary>
		/// ShouldSerialize to check to make sure a property should be added to the json,
		/// to keep from getting empty nodes for non used properties.
		/// </summary>
		/// <returns>Boolean determining whether the property should be added to the json</returns>
		public bool ShouldSerializeCreatedUserIds()
		{
			// User ids are written only when grouping by user, or when UserBothTeamsAndGroups is
			// set. Ids picked under team grouping are dropped on save but stay in memory.
			return CreatedUserIds != null &&
				   CreatedUserIds.Any() &&
				   (GroupByOption == GroupByOption.User || UserBothTeamsAndGroups);
		}

		/// <summary>
		/// ShouldSerialize to check to make sure a property should be added to the json,
		/// to keep from getting empty nodes for non used properties.
		/// </summary>
		/// <returns>Boolean determining whether the property should be added to the json</returns>
		public bool ShouldSerializeSelectedCompanyId()
		{
			return SelectedCompanyId.HasValue;
		}

		/// <summary>
		/// ShouldSerialize to check to make sure a property should be added to the json,
		/// to keep from getting empty nodes for non used properties.
		/// </summary>
		/// <returns>Boolean determining whether the property should be added to the json</returns>
		public bool ShouldSerializeMainContactIds()
		{
			return MainContactIds != null &&
				   MainContactIds.Count > 0;
		}

		/// <summary>
		/// ShouldSerialize to check to make sure a property should be added to the json,
		/// to keep from getting empty nodes for non used properties.
		/// </summary>
		/// <returns>Boolean determining whether the property should be added to the json</returns>
		public bool ShouldSerializeIsWorkTypePermanent()
		{
			return IsWorkTypePermanent;
		}

		/// <summary>
		/// ShouldSerialize to check to make sure a property should be added to the json,
		/// to keep from getting empty nodes for non used properties.
		/// </summary>
		/// <returns>Boolean determining whether the property should be added to the json</returns>
		public bool ShouldSerializeIsWorkTypeContract()
		{
			return IsWorkTypeContract;
		}

		/// <summary>
		/// ShouldSerialize to check to make sure a property should be added to the json,
		/// to keep from getting empty nodes for non used properties.
		/// </summary>
		/// <returns>Boolean determining whether the property should be added to the json</returns>
		public bool ShouldSerializeIsWorkTypeTemporary()
		{
			return IsWorkTypeTemporary;
		}

		/// <summary>
		/// ShouldSerialize to check to make sure a property should be added to the json,
		/// to keep from getting empty nodes for non used properties.
		/// </summary>
		/// <returns>Boolean determining whether the property should be added to the json</returns>
		public bool ShouldSerializeSelectedRecordGroupId()
		{
			return SelectedRecordGroupId.HasValue;
		}

		/// <summary>
		/// ShouldSerialize to check to make sure a property should be added to the json,
		/// to keep from getting empty nodes for non used properties.
		/// </summary>
		/// <returns>Boolean determining whether the property should be added to the json</returns>
		public bool ShouldSerializeSelectedSearchId()
		{
			return SelectedSearchId.HasValue;
		}

		/// <summary>
		/// ShouldSerialize to check to make sure a property should be added to the json,
		/// to keep from getting empty nodes for non used properties.
		/// </summary>
		/// <returns>Boolean determining whether the property should be added to the json</returns>
		public bool ShouldSerializeCurrencyId()
		{
			// Subclasses can clear SaveCurrencyId to keep the currency out of the saved JSON. The
			// constructor sets it to true.
			return SaveCurrencyId && CurrencyId.HasValue;
		}

		/// <summary>
		/// ShouldSerialize to check to make sure a property should be added to the json,
		/// to keep from getting empty nodes for non used properties.
		/// </summary>
		/// <returns>Boolean determining whether the property should be added to the json</returns>
		public bool ShouldSerializeTermsStatusIdList()
		{
			return TermsStatusIdList != null &&
				   TermsStatusIdList.Count > 0;
		}

		/// <summary>
		/// ShouldSerialize to check to make sure a property should be added to the json,
		/// to keep from getting empty nodes for non used properties.
		/// </summary>
		/// <returns>Boolean determining whether the property should be added to the json</returns>
		public bool ShouldSerializeUserGroupIds()
		{
			// This mirrors ShouldSerializeCreatedUserIds: team ids are written only under team
			// grouping or when both are used.
			return UserGroupIds != null &&
				   UserGroupIds.Any() &&
				   (GroupByOption == GroupByOption.Team || UserBothTeamsAndGroups);
		}

		/// <summary>
		/// ShouldSerialize to check to make sure a property should be added to the json,
		/// to keep from getting empty nodes for non used properties.
		/// </summary>
		/// <returns>Boolean determining whether the property should be added to the json</returns>
		public bool ShouldSerializeGroupByOption()
		{
			// User is the constructor default, so only the other options are written.
			return GroupByOption != GroupByOption.User;
		}

		#endregion Public methods

		#region Protected methods

		/// <summary>
		/// Initialize state properties and after that set default values.
		/// </summary>
		protected void SetInitialState()
		{
			DoInitialize();
		}

		#endregion Protected methods

		#region Private methods

		/// <summary>
		/// Initialize it prevents parameters changed rising while they are created.
		/// </summary>
		protected void Initialize()
		{
			// Each setter's ParameterChanged is held back while the values are reset. A single
			// event is then raised at the end.
			IsInitializing = true;

			DoInitialize();

			IsInitializing = false;
			OnParameterChanged();
		}

		/// <summary>
		/// Initialize state properties and after that set default values.
		/// </summary>
		protected override void DoInitialize()
		{
			base.DoInitialize();

			// The chained assignment sets ToDate first and then FromDate, each raising a change
			// only if its value differs.
			ToDate =
			FromDate = null;

			// Clear empties the same list in place, so anyone holding this list sees it emptied.
			// List changes raise no PropertyChanged.
			CreatedUserIds.Clear();
			UserGroupIds.Clear();
			SelectedCompanyId = null;
			MainContactIds.Clear();
			IsWorkTypePermanent =
			IsWorkTypeContract =
			IsWorkTypeTemporary = false;

			SelectedRecordGroupId =
			SelectedSearchId = null;

			// Clearing first makes the next assignment raise CurrencyId PropertyChanged even when
			// the value already equals the default, unless the default is null.
			CurrencyId = null;
			// set user's local currency id if no saved values or it's new params
			CurrencyId = IoC.Resolve<ISettingSuperManager>().DefaultCurrencyId;
		}

		/// <summary>
		/// Dates are copied through the interface, so a target that does not implement
		/// IBaseReportSelectParameters is skipped here. The base copy still runs.
		/// </summary>
		protected override void CopyDateParameters(BaseSelectParameters newItem)
		{
			IBaseReportSelectParameters param = newItem as IBaseReportSelectParameters;
			if (param != null)
			{
				param.FromDate = FromDate;
				param.ToDate = ToDate;
			}

			base.CopyDateParameters(newItem);
		}

		#endregion Private methods
	}
}
