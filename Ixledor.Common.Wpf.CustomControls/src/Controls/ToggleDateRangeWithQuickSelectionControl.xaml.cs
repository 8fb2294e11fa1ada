/*
 * Edits a date range in which each end is switched on by a checkbox and chosen with a DatePicker,
 * and a quick-range selector can fill both ends at once. FromDate and ToDate hold the bindable
 * values. Their change callbacks push each value into the matching picker, and the picker's
 * SelectedDateChanged then sets the checkbox to match. Checking a box fills its picker, and
 * unchecking it clears both the picker and the property. A date picked in the calendar reaches
 * FromDate or ToDate only when the calendar closes, and SyncDateRange may then raise ToDate to
 * FromDate. The last non-null date of each end is kept, so that re-checking a box can restore it
 * when PreserveLastSetDate is on.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;


namespace Ixledor.Common.Wpf.CustomControls.Controls
{
	/// <summary>
	/// Interaction logic for ToggleDateRangeWithQuickSelectionControl.xaml
	/// </summary>
	public partial class ToggleDateRangeWithQuickSelectionControl : UserControl
	{
		#region DependencyProperty IsFromDateChecked

		/// <summary>
		/// Defaults to false. Like most properties here, it binds two-way by default and pushes
		/// each change to the source at once.
		/// </summary>
		public static readonly DependencyProperty IsFromDateCheckedProperty =
			DependencyProperty.Register("IsFromDateChecked", typeof (bool), typeof (ToggleDateRangeWithQuickSelectionControl),
			                            new FrameworkPropertyMetadata
			                            	{
			                            		DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
			                            		BindsTwoWayByDefault = true
			                            	});

		public bool IsFromDateChecked
		{
			get { return (bool)GetValue(IsFromDateCheckedProperty); }
			set { SetValue(IsFromDateCheckedProperty, value); }
		}

		#endregion DependencyProperty IsFromDateChecked

		#region DependencyProperty IsToDateChecked

		public static readonly DependencyProperty IsToDateCheckedProperty =
			DependencyProperty.Register("IsToDateChecked", typeof (bool), typeof (ToggleDateRangeWithQuickSelectionControl),
			                            new FrameworkPropertyMetadata
			                            	{
			                            		DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
			                            		BindsTwoWayByDefault = true
			                            	});

		public bool IsToDateChecked
		{
			get { return (bool)GetValue(IsToDateCheckedProperty); }
			set { SetValue(IsToDateCheckedProperty, value); }
		}

		#endregion DependencyProperty IsToDateChecked

		#region DependencyProperty FromDate

		/// <summary>
		/// Nullable; a null value corresponds to the unchecked from checkbox. Every write, whether
		/// from a binding or from this class, goes through OnFromDatePropertyChanged, so the picker
		/// always shows it.
		/// </summary>
		public static readonly DependencyProperty FromDateProperty =
			DependencyProperty.Register("FromDate", typeof (DateTime?), typeof (ToggleDateRangeWithQuickSelectionControl),
			                            new FrameworkPropertyMetadata(OnFromDatePropertyChanged)
			                            	{
			                            		DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
			                            		BindsTwoWayByDefault = true
			                            	});

		public DateTime? FromDate
		{
			get { return (DateTime?)GetValue(FromDateProperty); }
			set { SetValue(FromDateProperty, value); }
		}

		/// <summary>
		/// Most recent non-null FromDate. It is never set back to null, so it survives unchecking:
		/// FromDate 3 Jan followed by null leaves 3 Jan here for OnCheckBoxFromDateChecked.
		/// </summary>
		private DateTime? _lastFromDate;

		private static void OnFromDatePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var toggleDateRangeWithQuickSelectionControl = (ToggleDateRangeWithQuickSelectionControl)d;
			// Setting the picker raises its SelectedDateChanged, which sets the checkbox to match.
			// A null value therefore unchecks a checked box and runs OnCheckBoxFromDateUnchecked.
			toggleDateRangeWithQuickSelectionControl.DatePickerFromDate.SelectedDate = toggleDateRangeWithQuickSelectionControl.FromDate;
			// Only non-null values are remembered, so clearing the date keeps the earlier one for
			// re-checking.
			if (toggleDateRangeWithQuickSelectionControl.FromDate.HasValue)
			{
				toggleDateRangeWithQuickSelectionControl._lastFromDate = toggleDateRangeWithQuickSelectionControl.FromDate;
			}
		}

		#endregion DependencyProperty FromDate

		#region DependencyProperty ToDate

		public static readonly DependencyProperty ToDateProperty =
			DependencyProperty.Register("ToDate", typeof (DateTime?), typeof (ToggleDateRangeWithQuickSelectionControl),
			                            new FrameworkPropertyMetadata(OnToDatePropertyChanged)
			                            	{
			                            		DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
			                            		BindsTwoWayByDefault = true
			                            	});

		public DateTime? ToDate
		{
			get { return (DateTime?)GetValue(ToDateProperty); }
			set { SetValue(ToDateProperty, value); }
		}

		/// <summary>
		/// Most recent non-null ToDate, kept through unchecking in the same way as _lastFromDate.
		/// </summary>
		private DateTime? _lastToDate;

		/// <summary>
		/// Works like OnFromDatePropertyChanged for the to end: it updates the picker and remembers
		/// the date only when it is non-null.
		/// </summary>
		private static void OnToDatePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var toggleDateRangeWithQuickSelectionControl = (ToggleDateRangeWithQuickSelectionControl)d;
			toggleDateRangeWithQuickSelectionControl.DatePickerToDate.SelectedDate = toggleDateRangeWithQuickSelectionControl.ToDate;
			if (toggleDateRangeWithQuickSelectionControl.ToDate.HasValue)
			{
				toggleDateRangeWithQuickSelectionControl._lastToDate = toggleDateRangeWithQuickSelectionControl.ToDate;
			}
		}

		#endregion DependencyProperty ToDate

		#region DependencyProperty FromText

		/// <summary>
		/// The default text is looked up once, when the static field is initialized. Every instance
		/// shares that value unless FromText is set.
		/// </summary>
		public static readonly DependencyProperty FromTextProperty =
			DependencyProperty.Register("FromText", typeof (string), typeof (ToggleDateRangeWithQuickSelectionControl),
			                            new FrameworkPropertyMetadata(LangManager.FindLanguage("Language.SingleLine.From"))
			                            	{
			                            		DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
			                            		BindsTwoWayByDefault = true
			                            	});

		public string FromText
		{
			get { return (string)GetValue(FromTextProperty); }
			set { SetValue(FromTextProperty, value); }
		}

		#endregion DependencyProperty FromText

		#region DependencyProperty ToText

		public static readonly DependencyProperty ToTextProperty =
			DependencyProperty.Register("ToText", typeof (string), typeof (ToggleDateRangeWithQuickSelectionControl),
			                            new FrameworkPropertyMetadata(LangManager.FindLanguage("Language.SingleLine.To"))
			                            	{
			                            		DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
			                            		BindsTwoWayByDefault = true
			                            	});

		public string ToText
		{
			get { return (string)GetValue(ToTextProperty); }
			set { SetValue(ToTextProperty, value); }
		}

		#endregion DependencyProperty ToText

		#region DependencyProperty IsFromDateAvailable

		/// <summary>
		/// Defaults to true, unlike the two checked flags.
		/// </summary>
		public static readonly DependencyProperty IsFromDateAvailableProperty =
			DependencyProperty.Register("IsFromDateAvailable", typeof (bool), typeof (ToggleDateRangeWithQuickSelectionControl),
			                            new FrameworkPropertyMetadata(true)
			                            	{
			                            		DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
			                            		BindsTwoWayByDefault = true
			                            	});

		public bool IsFromDateAvailable
		{
			get { return (bool)GetValue(IsFromDateAvailableProperty); }
			set { SetValue(IsFromDateAvailableProperty, value); }
		}

		#endregion DependencyProperty IsFromDateAvailable

		#region DependencyProperty IsToDateAvailable

		public static readonly DependencyProperty IsToDateAvailableProperty =
			DependencyProperty.Register("IsToDateAvailable", typeof (bool), typeof (ToggleDateRangeWithQuickSelectionControl),
			                            new FrameworkPropertyMetadata(true)
			                            	{
			                            		DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
			                            		BindsTwoWayByDefault = true
			                            	});

		public bool IsToDateAvailable
		{
			get { return (bool)GetValue(IsToDateAvailableProperty); }
			set { SetValue(IsToDateAvailableProperty, value); }
		}

		#endregion DependencyProperty IsToDateAvailable

		#region DependencyProperty PreserveDateRangeIntegrity

		/// <summary>
		/// Defaults to true, so SyncDateRange corrects reversed ranges unless a consumer turns it
		/// off.
		/// </summary>
		public static readonly DependencyProperty PreserveDateRangeIntegrityProperty =
			DependencyProperty.Register("PreserveDateRangeIntegrity", typeof (bool), typeof (ToggleDateRangeWithQuickSelectionControl),
			                            new FrameworkPropertyMetadata(true, OnPreserveDateRangeIntegrityPropertyChanged)
			                            	{
			                            		DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
			                            		BindsTwoWayByDefault = true
			                            	});

		public bool PreserveDateRangeIntegrity
		{
			get { return (bool)GetValue(PreserveDateRangeIntegrityProperty); }
			set { SetValue(PreserveDateRangeIntegrityProperty, value); }
		}

		private static void OnPreserveDateRangeIntegrityPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var toggleDateRangeWithQuickSelectionControl = (ToggleDateRangeWithQuickSelectionControl)d;
			// Any change to the flag checks the current range again at once. Turning it on while
			// FromDate is later than ToDate raises ToDate immediately.
			toggleDateRangeWithQuickSelectionControl.SyncDateRange();
		}

		#endregion DependencyProperty PreserveDateRangeIntegrity

		#region DependencyProperty PreserveLastSetDate

		/// <summary>
		/// Uses plain PropertyMetadata, so it defaults to false and, unlike the other bool
		/// settings, does not bind two-way by default. It is read only when a checkbox becomes
		/// checked.
		/// </summary>
		public static readonly DependencyProperty PreserveLastSetDateProperty =
			DependencyProperty.Register("PreserveLastSetDate", typeof (bool), typeof (ToggleDateRangeWithQuickSelectionControl), new PropertyMetadata(false));

		public bool PreserveLastSetDate
		{
			get { return (bool)GetValue(PreserveLastSetDateProperty); }
			set { SetValue(PreserveLastSetDateProperty, value); }
		}

		#endregion DependencyProperty PreserveLastSetDate

		#region DependencyProperty MinDatePickerWidth

		/// <summary>
		/// Registered with plain PropertyMetadata and a default of 0.0, so it binds one-way by
		/// default.
		/// </summary>
		public static readonly DependencyProperty MinDatePickerWidthProperty =
			DependencyProperty.Register("MinDatePickerWidth", typeof (double), typeof (ToggleDateRangeWithQuickSelectionControl), new PropertyMetadata(.0));

		/// <summary>
		/// Gets or sets MinDatePickerWidth 
		/// </summary>
		public double MinDatePickerWidth
		{
			get { return (double)GetValue(MinDatePickerWidthProperty); }
			set { SetValue(MinDatePickerWidthProperty, value); }
		}

		#endregion DependencyProperty MinDatePickerWidth




		public ToggleDateRangeWithQuickSelectionControl()
		{
			// Must run first, because it creates QuickDateRange, the checkboxes and the pickers
			// that the following lines use.
			InitializeComponent();

			// The week start comes from the user's appointment preferences through IoC, so an
			// IUserSettingManager has to be resolvable before this control is constructed.
			QuickDateRange.FirstDayOfWeek = IoC.Resolve<IUserSettingManager>().Preferences.Appointment.StartDayOfWeek;
			QuickDateRange.DateRangeChanged += OnQuickDateRangeDateRangeChanged;

			// The checkbox handlers fill or clear the pickers.
			CheckBoxFromDate.Checked += OnCheckBoxFromDateChecked;
			CheckBoxToDate.Checked += OnCheckBoxToDateChecked;
			CheckBoxFromDate.Unchecked += OnCheckBoxFromDateUnchecked;
			CheckBoxToDate.Unchecked += OnCheckBoxToDateUnchecked;

			// The picker handlers keep each checkbox in step with whether its picker holds a date.
			DatePickerFromDate.SelectedDateChanged += OnDatePickerFromDateSelectedDateChanged;
			DatePickerToDate.SelectedDateChanged += OnDatePickerToDateSelectedDateChanged;

			// The CalendarClosed handlers commit the picked dates to FromDate and ToDate and check
			// the range.
			DatePickerFromDate.CalendarClosed += OnDatePickerFromDateCalendarClosed;
			DatePickerToDate.CalendarClosed += OnDatePickerToDateCalendarClosed;
		}

		private void OnCheckBoxFromDateChecked(object sender, RoutedEventArgs e)
		{
			// Tries the bound FromDate first, then the remembered date if PreserveLastSetDate is
			// true, then today. With FromDate null, _lastFromDate 3 Jan and PreserveLastSetDate
			// false, the result is today. Only the picker is set here; FromDate takes the value
			// when the calendar closes.
			DatePickerFromDate.SelectedDate = FromDate ?? (PreserveLastSetDate ? _lastFromDate : null) ?? DateTime.Today;
		}

		private void OnCheckBoxFromDateUnchecked(object sender, RoutedEventArgs e)
		{
			DatePickerFromDate.SelectedDate = null;
			// Clears the bound value as well. _lastFromDate still holds the earlier date, because
			// the change callback skips null.
			FromDate = null;
		}

		private void OnCheckBoxToDateChecked(object sender, RoutedEventArgs e)
		{
			// Uses the same fallback order as the from end: ToDate, then _lastToDate if
			// PreserveLastSetDate is true, then today.
			DatePickerToDate.SelectedDate = ToDate ?? (PreserveLastSetDate ? _lastToDate : null) ?? DateTime.Today;
		}

		private void OnCheckBoxToDateUnchecked(object sender, RoutedEventArgs e)
		{
			DatePickerToDate.SelectedDate = null;
			ToDate = null;
		}

		/// <summary>
		/// A picked date is committed here. Hit testing on the checkbox comes back after
		/// OnDatePickerFromDateSelectedDateChanged turned it off, FromDate takes the picker's date,
		/// and the range is checked again.
		/// </summary>
		private void OnDatePickerFromDateCalendarClosed(object sender, RoutedEventArgs e)
		{
			CheckBoxFromDate.IsHitTestVisible = true;
			// The change callback sets the picker to the same date and records it in _lastFromDate
			// if it is non-null.
			FromDate = DatePickerFromDate.SelectedDate;
			// Runs after FromDate is written, so the comparison uses the new value.
			SyncDateRange();
		}

		/// <summary>
		/// Works like OnDatePickerFromDateCalendarClosed for the to end. A to date earlier than
		/// FromDate is then replaced by FromDate.
		/// </summary>
		private void OnDatePickerToDateCalendarClosed(object sender, RoutedEventArgs e)
		{
			CheckBoxToDate.IsHitTestVisible = true;
			ToDate = DatePickerToDate.SelectedDate;
			SyncDateRange();
		}

		private void OnDatePickerFromDateSelectedDateChanged(object sender, SelectionChangedEventArgs e)
		{
			// The checkbox follows the picker: a date set through the property or the calendar
			// checks the box, and a null unchecks it.
			CheckBoxFromDate.IsChecked = DatePickerFromDate.SelectedDate.HasValue;
			// The calendar opens only while the pointer is over the checkbox, for example right
			// after the box was clicked. The checkbox then stops taking hits, so a further click
			// does not toggle it, until CalendarClosed turns hit testing back on.
			DatePickerFromDate.IsDropDownOpen = CheckBoxFromDate.IsMouseOver;
			CheckBoxFromDate.IsHitTestVisible = !CheckBoxFromDate.IsMouseOver;
		}

		/// <summary>
		/// Does the same for the to end.
		/// </summary>
		private void OnDatePickerToDateSelectedDateChanged(object sender, SelectionChangedEventArgs e)
		{
			CheckBoxToDate.IsChecked = DatePickerToDate.SelectedDate.HasValue;
			DatePickerToDate.IsDropDownOpen = CheckBoxToDate.IsMouseOver;
			CheckBoxToDate.IsHitTestVisible = !CheckBoxToDate.IsMouseOver;
		}

		private void OnQuickDateRangeDateRangeChanged(object sender, EventArgs e)
		{
			// Both ends are replaced, FromDate first. Each write runs its change callback, which
			// updates the picker and the checkbox. SyncDateRange is not called on this path.
			FromDate = QuickDateRange.FromDate;
			ToDate = QuickDateRange.ToDate;
		}

		/// <summary>
		/// Corrects only a reversed range, and only by moving ToDate. It returns without change
		/// when the flag is off, when either end is null, or when FromDate is on or before ToDate,
		/// so equal dates stay as they are. For example, From 10 Mar and To 5 Mar turn To into 10
		/// Mar.
		/// </summary>
		private void SyncDateRange()
		{
			if (!PreserveDateRangeIntegrity)
			{
				return;
			}

			// A range with an open end has nothing to compare.
			if (!FromDate.HasValue || !ToDate.HasValue)
			{
				return;
			}

			if (FromDate <= ToDate)
			{
				return;
			}

			// Inverted because ToDate is mostly 1 day later than FromDate.
			// If FromDate >ToDate, the range probably changed due to FromDate.
			ToDate = FromDate;
		}
	}
}
