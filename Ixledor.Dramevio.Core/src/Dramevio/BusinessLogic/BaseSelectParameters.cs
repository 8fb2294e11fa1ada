using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using Newtonsoft.Json.Linq;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessLogic
{
	/// <summary>
	/// Basic params for filter options.
	/// </summary>
	[DataContract]
	public class BaseSelectParameters : IBaseSelectParameters, System.ComponentModel.INotifyPropertyChanged
	{
		#region Fields

		private string _capturedJson;

		private int _sortColumn;
		private SortOrder _sortOrder;

		private string _filterText;

		protected readonly bool SaveSortOptions;
		protected readonly bool SaveFilterOptions;

		#endregion Fields

		#region Events

		/// <summary>
		/// Fire when any parameter is changed and <see cref="IsInitializing" /> set to false.
		/// <para>Note! IsInitializing must be changed in inheritors.</para>
		/// </summary>
		public event EventHandler ParameterChanged;

		/// <summary>
		/// PropertyChanged Event, INotifyPropertyChanged interface.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Fire when <see cref="RestoreCapturedParameters" /> or <see cref="ResetParameters" /> methods are called.
		/// </summary>
		public event EventHandler ParametersReloaded;

		#endregion Events

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="saveFilterOptions">Indicates should save filters or not.</param>
		/// <param name="saveSortOptions">Indicates should save sort order or not.</param>
		public BaseSelectParameters(bool saveFilterOptions = true, bool saveSortOptions = false)
		{
			LoadedJson = null;
			IsInitializing = false;
			SaveFilterOptions = saveFilterOptions;
			SaveSortOptions = saveSortOptions;
			SortColumn = 0;
			SortOrder = SortOrder.Ascending;

			// Every instance listens for saved-filter updates. The finalizer removes the
			// registration.
			ArL.Mediator.Register<FilterUpdateMediatorMessage>(this, OnFilterChanged);
		}

		~BaseSelectParameters()
		{
			ArL.Mediator.Unregister<FilterUpdateMediatorMessage>(this, OnFilterChanged);
		}

		#endregion Constructors

		#region Public properties

		public bool IsFilterChanged { get; set; }

		/// <summary>
		/// Выбранная колонка в списке, по которой производится сортировка.
		/// </summary>
		[DataMember(Name = "SortColumn")]
		public int SortColumn
		{
			get { return _sortColumn; }
			// Unlike the other setters, this raises a change even when the value is the same.
			set
			{
				_sortColumn = value;
				OnPropertyChanged("SortColumn");
			}
		}

		/// <summary>
		/// Порядок сортировки ( по возрастанию или убыванию ).
		/// </summary>
		[DataMember(Name = "SortOrder")]
		public SortOrder SortOrder
		{
			get { return _sortOrder; }
			set
			{
				_sortOrder = value;
				OnPropertyChanged("SortOrder");
			}
		}

		/// <summary>
		/// The text to use to perform a "Search in view" filter. Used to filter large lists by text.
		/// </summary>
		[DataMember(Name = "FilterText")]
		public string FilterText
		{
			get { return _filterText; }

			set
			{
				if (value == _filterText) return;
				_filterText = value;
				OnPropertyChanged("FilterText");
			}
		}

		/// <summary>
		/// Guid
		/// </summary>
		public Guid Guid { get; private set; }

		/// <summary>
		/// Положение необходимо для блокировки события ParameterChanged,
		/// чтобы внешний код не мог обновить параметры списка во время загрузки параметров
		/// </summary>
		public bool LoadingParameters { get; private set; }

		/// <summary>
		/// ExportName
		/// </summary>
		public string ExportName { get; set; }

		/// <summary>
		/// Flag, returning true if params is loaded.
		/// </summary>
		public bool IsLoaded
		{
			// LoadedJson is also set by SetLoadedJson, SaveParameters and messages from other
			// views, not only by a server load.
			get { return !LoadedJson.IsNullOrEmpty(); }
		}

		/// <summary>
		/// Should use when main UC is connect to the server once.
		/// </summary>
		public bool SkipInitialLoad { get; set; }

		/// <summary>
		/// Contain last saved params json.
		/// <para>Note! When SetToDefault is calling it's does not set.</para>
		/// </summary>
		protected string LoadedJson { get; set; }

		/// <summary>
		/// Property suppress serialize for the all Datetime properties.
		/// </summary>
		protected bool SuppressDateSave { get; set; }

		/// <summary>
		/// IsSaving to check to make sure a parameter should be added to the json,
		/// to keep from getting empty nodes for non used properties.
		/// </summary>
		protected bool IsSaving { get; set; }

		/// <summary>
		/// Initializer flag it's need to dismiss parameter changed events during intialize process.
		/// </summary>
		protected bool IsInitializing { get; set; }

		#endregion Public properties

		#region Protected methods

		/// <summary>
		/// Set to default state from app settings && resources depend on last saved data.
		/// <para>Note! This means that the LoadedJson will be NULL</para>
		/// </summary>
		protected virtual void SetToDefault()
		{
			InitializeParameters();
		}

		/// <summary>
		/// Saved values overwrite captured ones, and captured properties missing from the saved
		/// JSON, such as omitted dates, are kept. Arrays merge by index: captured [1,2,3] and saved
		/// [5] give [5,2,3].
		/// </summary>
		private void MergeDefaultsIntoCapturedJson()
		{
			if (_capturedJson != null && LoadedJson != null)
			{
				JObject savedObject = JObject.Parse(LoadedJson);
				JObject capturedObject = JObject.Parse(_capturedJson);

				capturedObject.Merge(savedObject, new Newtonsoft.Json.Linq.JsonMergeSettings
				{
					MergeArrayHandling = Newtonsoft.Json.Linq.MergeArrayHandling.Merge
				});

				_capturedJson = capturedObject.ToString();
			}
		}

		private void OnFilterChanged(object sender, FilterUpdateMediatorMessage args)
		{
			// Messages for other screens are ignored. Only the saved JSON is replaced, and current
			// values change on the next ResetParameters.
			if (args.FilterGuid != Guid)
				return;

			LoadedJson = args.FilterValue;
		}

		/// <summary>
		/// This sends the saved JSON to other open views registered under the same Guid.
		/// </summary>
		private void SendFilterChange()
		{
			var message = new FilterUpdateMediatorMessage
			{
				FilterGuid = Guid,
				FilterValue = LoadedJson
			};

			ArL.Mediator.Send(this, message);
		}

		/// <summary>
		/// Must use when we want to rise event about parameters is changed.
		/// It check on initializing process.
		/// </summary>
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			// PropertyChanged always fires. ParameterChanged is held back while initializing, but
			// IsFilterChanged is still set.
			PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));

			OnParameterChanged();
			IsFilterChanged = true;
		}

		protected void OnPropertyChanged(bool parameterChanged, [CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));

			if (parameterChanged)
				OnParameterChanged();

			IsFilterChanged = true;
		}

		protected void OnParameterChanged()
		{
			if (!IsInitializing)
				ParameterChanged?.Invoke(this, EventArgs.Empty);
		}

		protected void OnParametersReloaded()
		{
			// Handlers of ParametersReloaded run while LoadingParameters is true.
			LoadingParameters = true;

			ParametersReloaded?.Invoke(this, EventArgs.Empty);

			LoadingParameters = false;
		}

		/// <summary>
		/// Get parameter as json string.
		/// <para>Override to save custom parameters like SessionsInfo new SelectedItem etc.</para>
		/// </summary>
		/// <returns>Null as default.</returns>
		protected virtual string GetJson()
		{
			return null;
		}

		/// <summary>
		/// These flags affect only this one GetJson call and are cleared afterwards, so later
		/// serialization uses the full set of properties.
		/// </summary>
		private string InternalGetJson(bool suppressDates, bool isSaving = false)
		{
			SuppressDateSave = suppressDates;
			IsSaving = isSaving;
			string json = GetJson();
			IsSaving = false;
			SuppressDateSave = false;

			return json;
		}

		/// <summary>
		/// Recovers parameters from external source.
		/// <para>Note! You must use method <see cref="CloneParams"/> in inherit.</para>
		/// </summary>
		protected virtual void UpdateParameters(string jsonString, bool keepDates)
		{
		}

		/// <summary>
		/// Set to resources initial state.
		/// </summary>
		protected void InitializeParameters()
		{
			// While IsInitializing is true, setters raise PropertyChanged only. ParameterChanged
			// is raised once after DoInitialize.
			IsInitializing = true;

			DoInitialize();

			IsInitializing = false;
			OnParameterChanged();
		}

		/// <summary>
		/// Initialize object properties.
		/// </summary>
		protected virtual void DoInitialize()
		{
			// Upon initialization there shouldn't be a filter specified.  It can happen however if the user has entered text into the filter
			// box and it hasn't been committed by pressing enter or clicking the apply button.  Therefore explicitly clear any value in the filter.
			FilterText = null;
		}

		protected void CloneParams(BaseSelectParameters newItem, bool keepDates)
		{
			if (newItem == null)
				return;

			// Dates are copied before the general Clone when keepDates is true.
			if (keepDates)
				CopyDateParameters(newItem);

			this.Clone(newItem, true);
		}

		/// <summary>
		/// Copy dates params to the new object.
		/// </summary>
		/// <param name="newItem">Properties result object.</param>
		protected virtual void CopyDateParameters(BaseSelectParameters newItem)
		{
		}

		#endregion Protected methods

		#region Public methods

		/// <summary>
		/// Capture current paraneters to the object property and use it on reload method call.
		/// </summary>
		public void CaptureCurrentParameters()
		{
			_capturedJson = InternalGetJson(false);
		}

		/// <summary>
		/// Restore parameters from the captured data (if no data was captured no call will be processed).
		/// </summary>
		public void RestoreCapturedParameters()
		{
			// With nothing captured, no ParametersReloaded event is raised either.
			if (_capturedJson.IsNullOrEmpty())
				return;

			UpdateParameters(_capturedJson, false);
			OnParametersReloaded();
		}

		/// <summary>
		/// Загрузить параметры из настроек с сервера.
		/// </summary>
		public void LoadParameters()
		{
			// This blocks external list refreshes while values are applied.
			LoadingParameters = true;

			var settings = IoC.Resolve<IVisualSettingsManager>()
							  .GetByControlId(Guid);

			if (settings != null)
			{
				// LoadedJson is set before UpdateParameters. Dates are kept, because saved JSON
				// has none.
				LoadedJson = settings.SettingsData;
				UpdateParameters(settings.SettingsData, true);
			}
			else
			{
				// SetToDefault runs first and LoadedJson is cleared after it. IsLoaded then stays
				// false, and ResetParameters falls back to InitializeParameters.
				SetToDefault();
				LoadedJson = null;
			}

			LoadingParameters = false;
		}

		/// <summary>
		/// Сохранить параметры в настройках на сервере.
		/// </summary>
		/// <returns>false - неудачная попытка.</returns>
		public bool SaveParameters()
		{
			var visualSettings = IoC.Resolve<IVisualSettingsManager>();
			var json = InternalGetJson(true, true);

			// LoadedJson must be set before the merge and the message, because both read it.
			LoadedJson = json;

			MergeDefaultsIntoCapturedJson();
			SendFilterChange();
			// After a save, RestoreCapturedParameters returns to the saved state, keeping captured dates.
			_capturedJson = _capturedJson ?? json;

			// LoadedJson and the capture are already updated even when this returns false.
			return visualSettings.SaveSettings(Guid, VisualControlType.Grid, json, Ixledor.Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id);
		}

		/// <summary>
		/// Сбросить параметры до сохраненных на сервере или определенных в проекте.
		/// </summary>
		public void ResetParameters()
		{
			if (LoadedJson.IsNullOrEmpty())
			{
				InitializeParameters();
			}
			else
			{
				// Dates are not kept, so the saved state replaces the current one entirely.
				UpdateParameters(LoadedJson, false);
			}

			OnParametersReloaded();
		}

		/// <summary>
		/// Установить Guid для хранения/извлечения сохраненных данных на сервере.
		/// </summary>
		/// <param name="guid">Guid</param>
		public void SetGuid(Guid guid)
		{
			Guid = guid;
		}

		/// <summary>
		/// Запомнить текущие параметры как сохраненные.
		/// </summary>
		/// <param name="suppressDates">true - игнорировать даты.</param>
		public void SetLoadedJson(bool suppressDates)
		{
			LoadedJson = InternalGetJson(suppressDates);
		}

		/// <summary>
		/// ShouldSerialize to check to make sure a property should be added to the json,
		/// to keep from getting empty nodes for non used properties.
		/// </summary>
		/// <returns>Boolean determining whether the property should be added to the json</returns>
		public bool ShouldSerializeSortColumn()
		{
			// Column 0 counts as no sort. Its SortOrder is then not saved either, even when
			// descending.
			return SaveSortOptions && SortColumn != 0;
		}

		/// <summary>
		/// ShouldSerialize to check to make sure a property should be added to the json,
		/// to keep from getting empty nodes for non used properties.
		/// </summary>
		/// <returns>Boolean determining whether the property should be added to the json</returns>
		public bool ShouldSerializeSortOrder()
		{
			return SaveSortOptions && SortColumn != 0;
		}

		/// <summary>
		/// ShouldSerialize to check to make sure a property should be added to the json,
		/// to keep from getting empty nodes for non used properties.
		/// </summary>
		/// <returns>Boolean determining whether the property should be added to the json</returns>
		public bool ShouldSerializeFilterText()
		{
			// Whitespace-only text is not saved.
			return SaveFilterOptions && !string.IsNullOrWhiteSpace(_filterText);
		}

		#endregion Public methods
	}
}
