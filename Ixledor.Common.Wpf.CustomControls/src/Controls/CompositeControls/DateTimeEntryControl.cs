/*
 * Combines a date picker and an editable time combo box into one nullable DateTime that binds
 * two-way by default. An edit in either child goes through UpdateDateTimeFromControl, which parses
 * the time text, sets IsTimeValid and writes DateTime with _isUpdatingFromControl raised, so
 * SetControlDateTime does not echo the value back into the children. A DateTime set from outside
 * reaches OnDateTimeChanged. When that value differs from what the children show,
 * SetControlDateTime rewrites them with their change handlers detached. IsDateTimeDropDownOpen
 * opens or closes the picker's calendar and is reset to false when the calendar closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Wpf.CustomControls.Helpers.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Controls.CompositeControls
{
	public class DateTimeEntryControl:UserControl
	{
		#region Dependency Properties

		/// <summary>
		/// Pushes each change to a bound source as it happens; OnDateTimeChanged keeps the child
		/// controls in step.
		/// </summary>
		public static readonly DependencyProperty DateTimeProperty = DependencyProperty.Register(
		                                                                                         "DateTime",
		                                                                                         typeof(DateTime?),
		                                                                                         typeof(DateTimeEntryControl),
		                                                                                         new FrameworkPropertyMetadata(OnDateTimeChanged)
		                                                                                         {
		                                                                                         	DefaultUpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged,
		                                                                                         	BindsTwoWayByDefault = true
		                                                                                         }
		                                                                                        );

		/// <summary>
		/// True when the combo box text parsed as a TimeSpan at the last edit; it binds two-way so
		/// a bound source can read the result.
		/// </summary>
		public static readonly DependencyProperty IsTimeValidProperty = DependencyProperty.Register(
		                                                                                            "IsTimeValid",
		                                                                                            typeof(bool),
		                                                                                            typeof(DateTimeEntryControl),
		                                                                                            new FrameworkPropertyMetadata(OnIsTimeValidChanged)
		                                                                                            {
		                                                                                            	DefaultUpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged,
		                                                                                            	BindsTwoWayByDefault = true
		                                                                                            }
		                                                                                           );

		/// <summary>
		/// Drives the date picker's calendar through IsDateTimeDropDownOpenChanged and is set back
		/// to false by OnCalendarClosed.
		/// </summary>
		public static readonly DependencyProperty IsDateTimeDropDownOpenProperty = DependencyProperty.Register(
		                                                                                                       "IsDateTimeDropDownOpen",
		                                                                                                       typeof(bool),
		                                                                                                       typeof(DateTimeEntryControl),
		                                                                                                       new FrameworkPropertyMetadata(IsDateTimeDropDownOpenChanged)
		                                                                                                       {
		                                                                                                       	DefaultUpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged,
		                                                                                                       	BindsTwoWayByDefault = true
		                                                                                                       }
		                                                                                                      );

		#endregion

		/// <summary>
		/// Raised only while UpdateDateTimeFromControl writes DateTime, so SetControlDateTime
		/// leaves the children alone when the change came from them.
		/// </summary>
		private bool _isUpdatingFromControl;

		private Grid _mainGrid;
		private IxledorDatePicker _datePicker;
		private IxledorComboBox _comboBox;
		/// <summary>
		/// Kept in a field because TextChanged is attached with AddHandler, and RemoveHandler in
		/// SetControlDateTime needs this same delegate instance to detach it.
		/// </summary>
		private readonly TextChangedEventHandler _comboTextChangedHandler;

		public DateTimeEntryControl()
		{
			// Must exist before Initialise attaches it to the combo box, because AddHandler
			// rejects a null handler.
			_comboTextChangedHandler = new TextChangedEventHandler(ComboBoxOnTextInput);
			Focusable = false;
			Initialise();
			Loaded += WhenLoaded;
			// Subscribed after Initialise, because Initialise is what creates _datePicker.
			_datePicker.CalendarClosed += OnCalendarClosed;
		}

		public bool IsTimeValid
		{
			get { return (bool) GetValue(IsTimeValidProperty); }
			set { SetCurrentValue(IsTimeValidProperty, value); }
		}

		public DateTime? DateTime
		{
			get { return (DateTime?) GetValue(DateTimeProperty); }
			set
			{
				// SetCurrentValue leaves any binding on the property in place. SetControlDateTime
				// then copies the value into the children unless the change came from them.
				SetCurrentValue(DateTimeProperty, value);
				SetControlDateTime();
			}
		}

		public bool IsDateTimeDropDownOpen
		{
			get { return (bool) GetValue(IsDateTimeDropDownOpenProperty); }
			set { SetCurrentValue(IsDateTimeDropDownOpenProperty, value); }
		}

		private void Initialise()
		{
			_mainGrid = new Grid();
			// Two auto-sized columns: the date picker goes in column 0 and the time combo box in
			// column 1.
			_mainGrid.ColumnDefinitions.Add(new ColumnDefinition() {Width = new GridLength(1, GridUnitType.Auto)});
			_mainGrid.ColumnDefinitions.Add(new ColumnDefinition() {Width = new GridLength(1, GridUnitType.Auto)});

			_comboBox = new IxledorComboBox()
			            	{
			            		IsEditable = true,
			            		IsEnabled = true,
			            		Margin = new Thickness(0, 0, 0, 0),
			            		BorderThickness = new Thickness(1)
			            	};
			_comboBox.SelectionChanged += ComboBoxOnSelectionChanged;
			_comboBox.MinWidth = 60;
			// TextChanged bubbles up from the editable combo box's inner text box, so it is caught
			// here as a routed event. Typing therefore updates DateTime without waiting for a
			// selection.
			_comboBox.AddHandler(TextBoxBase.TextChangedEvent,_comboTextChangedHandler);

			// DateTime still has its default null during construction, so the picker starts empty;
			// WhenLoaded syncs it later.
			_datePicker = new IxledorDatePicker
			              {
			              	SelectedDate = DateTime?.Date,
			              	MinWidth = 120,
			              	Margin = new Thickness(0, 0, 6, 0),
			              	SelectedDateFormat = DatePickerFormat.Short
			              };
			_datePicker.SelectedDateChanged += DatePickerOnSelectedDateChanged;


			_mainGrid.Children.Add(_datePicker);
			_mainGrid.Children.Add(_comboBox);

			_datePicker.SetRowColAndSpan(0,0);
			_comboBox.SetRowColAndSpan(0,1);

			// Fills the drop-down with 28 entries in half-hour steps that start at 6 h. The last
			// entry is 6 h + 27 × 30 min = 19 h 30 min, and the ToString(false) extension sets the
			// text format.
			var time = new TimeSpan(6, 0, 0);
			for (int i = 1; i <= 28; i++)
			{
				string s = time.ToString(false);
				time = time.Add(new TimeSpan(0, 30, 0));
				_comboBox.Items.Add(s);
			}
			AddChild(_mainGrid);
		}

		private void DatePickerOnSelectedDateChanged(object sender, SelectionChangedEventArgs selectionChangedEventArgs)
		{
			UpdateDateTimeFromControl();
		}
		private void ComboBoxOnTextInput(object sender, TextChangedEventArgs textChangedEventArgs)
		{
			UpdateDateTimeFromControl();
		}
		private void ComboBoxOnSelectionChanged(object sender, SelectionChangedEventArgs selectionChangedEventArgs)
		{
			UpdateDateTimeFromControl();
		}

		/// <summary>
		/// Copies DateTime into the children: its time of day into the combo text and its date into
		/// the picker, or clears both when it is null. The handlers are detached first, so these
		/// writes do not run UpdateDateTimeFromControl, which would reparse the text and write
		/// DateTime back.
		/// </summary>
		private void SetControlDateTime()
		{
			if (_isUpdatingFromControl)
				return;

			_comboBox.SelectionChanged -= ComboBoxOnSelectionChanged;
			_datePicker.SelectedDateChanged -= DatePickerOnSelectedDateChanged;
			_comboBox.RemoveHandler(TextBoxBase.TextChangedEvent, _comboTextChangedHandler);

			var text = DateTime!=null?DateTime.Value.TimeOfDay.ToString(false):null;
			// Assigns only when the text differs, so matching text is not rewritten.
			if (!string.Equals(_comboBox.Text, text))
				_comboBox.Text = text;
			_datePicker.SelectedDate = DateTime?.Date;

			_comboBox.SelectionChanged += ComboBoxOnSelectionChanged;
			_datePicker.SelectedDateChanged += DatePickerOnSelectedDateChanged;
			_comboBox.AddHandler(TextBoxBase.TextChangedEvent, _comboTextChangedHandler);
		}

		/// <summary>
		/// Builds DateTime from the children. A selected date plus text "9:30" gives that date at
		/// 9:30. Text "abc" sets IsTimeValid to false and gives the date at midnight. With no date
		/// selected the result is null, whatever the text.
		/// </summary>
		private void UpdateDateTimeFromControl()
		{
			_isUpdatingFromControl = true;

			string text = _comboBox.Text;
			TimeSpan timeSpan;
			IsTimeValid = TimeSpan.TryParse(text, out timeSpan);
			
			if (_datePicker.SelectedDate != null)
			{
				var time = IsTimeValid?timeSpan:TimeSpan.Zero;
				DateTime = _datePicker.SelectedDate + time;
			}
			else
			{
				DateTime = null;
			}

			// Lowered only after DateTime is written, because the property-changed callback runs
			// synchronously inside that assignment and must still see the flag.
			_isUpdatingFromControl = false;
		}

		/// <summary>
		/// Runs for every change of the property, including binding updates that bypass the CLR
		/// setter.
		/// </summary>
		private static void OnDateTimeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((DateTimeEntryControl) d).SetDateTime((DateTime?) e.NewValue);
		}

		/// <summary>
		/// Returns early when the children already show this value, which is the case when the
		/// change came from them. Otherwise the CLR setter runs: its SetCurrentValue does not fire
		/// again for an unchanged value, and SetControlDateTime rewrites the children. A null value
		/// never equals GetDateTime, so null always clears the children.
		/// </summary>
		private void SetDateTime(DateTime? newDateTime)
		{
			var currentDateTime = GetDateTime();
			if (currentDateTime == newDateTime)
				return;
			DateTime = newDateTime;
		}

		private static void OnIsTimeValidChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (e.NewValue != null) ((DateTimeEntryControl) d).IsTimeValid = (bool) e.NewValue;
		}

		private TimeSpan? GetTimeSpanPart(DateTime? dateTime)
		{
			return dateTime != null ? dateTime.Value.TimeOfDay : null;
		}

		/// <summary>
		/// Re-syncs the children with DateTime once the control is loaded.
		/// </summary>
		private void WhenLoaded(object sender, RoutedEventArgs e)
		{
			SetControlDateTime();
		}
		/// <summary>
		/// Text that does not parse counts as zero, which matches UpdateDateTimeFromControl.
		/// </summary>
		private TimeSpan GetTime()
		{
			TimeSpan ts;
			if (TimeSpan.TryParse(_comboBox.Text, out ts))
				return ts;
			return TimeSpan.Zero;
		}

		/// <summary>
		/// With no date selected this returns DateTime.MinValue, not null.
		/// </summary>
		private DateTime GetDate()
		{
			return _datePicker.SelectedDate != null ? _datePicker.SelectedDate.Value : System.DateTime.MinValue;
		}

		/// <summary>
		/// Sum of the children's date and time. With no date and empty text it is
		/// DateTime.MinValue; SetDateTime uses it to spot values that are already shown.
		/// </summary>
		public DateTime GetDateTime()
		{
			return GetDate() + GetTime();
		}

		/// <summary>
		/// Copies the new open state into the date picker's IsDropDownOpen. Assigning the property
		/// its current value raises no further change.
		/// </summary>
		private static void IsDateTimeDropDownOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var ctrl = (DateTimeEntryControl) d;
			ctrl.IsDateTimeDropDownOpen = (bool) e.NewValue;
			ctrl._datePicker.IsDropDownOpen = ctrl.IsDateTimeDropDownOpen;
		}

		/// <summary>
		/// Resets the property when the calendar closes, so a two-way binding sees the calendar as
		/// closed and a later true opens it again.
		/// </summary>
		private void OnCalendarClosed(object sender, RoutedEventArgs e)
		{
			IsDateTimeDropDownOpen = false;
		}
	}
}
