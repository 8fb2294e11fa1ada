/*
 * Builds, in code, a WPF control for choosing a date range. It has two date pickers, each with a
 * check box that turns that end on or off, and a button whose menu fills both pickers with a
 * preset range. Dates travel in a loop: a picker change calls the DateFrom or DateTo setter, which
 * clamps to MinDate and MaxDate, stores the dependency property, writes the picker back with its
 * handler detached and ticks the check box. A store that changes the property runs the change
 * callback, which enters the same setter again under _isInChangeCallback. The quick-set methods
 * write only the pickers and leave the rest to this loop.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    /// <summary>
    /// The visual tree is created in the constructor and handed to Content by Sew, so every part is
    /// held in a readonly field instead of being looked up from a template.
    /// </summary>
    public class IxledorDateRangeSelectionControl : UserControl
    {
        /// <summary>
        /// The pickers are what the quick-set methods write to; DateFrom and DateTo follow them
        /// through the SelectedDateChanged handlers.
        /// </summary>
        private readonly IxledorDatePicker _datePickerFrom;
        private readonly IxledorDatePicker _datePickerTo;
        /// <summary>
        /// Each check box mirrors whether its end has a date: checking it with no date fills in
        /// today, and unchecking it clears the picker.
        /// </summary>
        private readonly IxledorCheckBox _checkBoxFrom;
        private readonly IxledorCheckBox _checkBoxTo;
        /// <summary>
        /// Shown on a left click of the quick-set button as well as on the usual right click, since
        /// it is also the button's ContextMenu.
        /// </summary>
        private readonly ContextMenu _contextMenu;
        private readonly IxledorButton _quickSetButton;
        private readonly MenuItem _menuToday;
        private readonly MenuItem _menuYesterday;
        private readonly MenuItem _menuThisWeek;
        private readonly MenuItem _menuLastWeek;
        private readonly MenuItem _menuThisMonth;
        private readonly MenuItem _menuLastMonth;
        private readonly MenuItem _menuThisQuarter;
        private readonly MenuItem _menuLastQuarter;
        private readonly TextBlock _textBlockHeader;
        /// <summary>
        /// A downward triangle 10 units wide and 12 tall, used as the quick-set button's only
        /// content.
        /// </summary>
        private readonly Polygon _polygonImage;
        private readonly StackPanel _mainStackPanel;
        private readonly StackPanel _dateStackPanel;
        private readonly Grid _gridMain;
        private readonly Grid _gridFrom;
        private readonly Grid _gridTo;

        /// <summary>
        /// Set while a change callback runs the DateFrom or DateTo setter, so the setter stores with
        /// SetCurrentValue: SetValue would replace a one-way binding with a local value.
        /// </summary>
        private bool _isInChangeCallback;

        public IxledorDateRangeSelectionControl()
        {
            _mainStackPanel = new StackPanel();
            _dateStackPanel = new StackPanel();
            _gridFrom = new Grid();
            _gridTo = new Grid();
            _gridMain = new Grid();

            // Two auto-sized columns: the stacked From and To rows on the left and the quick-set
            // button on the right.
            _gridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            _gridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            // Both label columns join the size group "NameWidth", so inside an element with
            // Grid.IsSharedSizeScope set, "From" and "To" take one common width and the pickers
            // line up.
            _gridFrom.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto), SharedSizeGroup = "NameWidth" });
            _gridFrom.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            _gridTo.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto), SharedSizeGroup = "NameWidth" });
            _gridTo.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            
            _textBlockHeader = new TextBlock { Margin = new Thickness(2), Text = "Date Range" };
            _datePickerFrom = new IxledorDatePicker
                                  {
                                    SelectedDateFormat = DatePickerFormat.Long, 
                                    Height = 28, 
                                    MinWidth = 160
                                  };
            
            _datePickerTo = new IxledorDatePicker
                                {
                                  SelectedDateFormat = DatePickerFormat.Long, 
                                  Height = 28, 
                                  MinWidth = 160
                                };
            
            _checkBoxFrom = new IxledorCheckBox
                                { 
                                  HorizontalAlignment = HorizontalAlignment.Left,
                                  VerticalAlignment = VerticalAlignment.Center,
                                  Margin = new Thickness(2, 4, 2, 4),
                                  Content = "From"
                                };
            _checkBoxTo = new IxledorCheckBox
                              {
                                  HorizontalAlignment = HorizontalAlignment.Left,
                                  VerticalAlignment = VerticalAlignment.Center,
                                  Margin = new Thickness(2, 4, 2, 4),
                                  Content = "To"
                              };
            _contextMenu = new ContextMenu();
            _quickSetButton = new IxledorButton
                                  {
                                      Margin = new Thickness(4),
                                      Height = 22,
                                      Width = 22,
                                      HorizontalAlignment = HorizontalAlignment.Left,
                                      ToolTip = "Quick sets one of the standard date ranges"
                                  };
            _menuToday = new MenuItem { Header = "Today" };
            _menuYesterday = new MenuItem { Header = "Yesterday" };
            _menuThisWeek = new MenuItem { Header = "This Week" };
            _menuLastWeek = new MenuItem { Header = "Last Week" };
            _menuThisMonth = new MenuItem { Header = "This Month" };
            _menuLastMonth = new MenuItem { Header = "Last Month" };
            _menuThisQuarter = new MenuItem { Header = "This Quarter" };
            _menuLastQuarter = new MenuItem { Header = "Last Quarter" };
            _contextMenu.Items.Add(_menuToday);
            _contextMenu.Items.Add(_menuYesterday);
            _contextMenu.Items.Add(_menuThisWeek);
            _contextMenu.Items.Add(_menuLastWeek);
            _contextMenu.Items.Add(_menuThisMonth);
            _contextMenu.Items.Add(_menuLastMonth);
            _contextMenu.Items.Add(_menuThisQuarter);
            _contextMenu.Items.Add(_menuLastQuarter);

            _polygonImage = new Polygon
                                {
                                    Points = new PointCollection { new Point(0, 0), new Point(10, 0), new Point(5, 12) },
                                    Stroke = new SolidColorBrush(Colors.Navy),
                                    Fill = new SolidColorBrush(Colors.Navy)
                                };

            _quickSetButton.Content = _polygonImage;
            // The left-click handler only opens the menu; choosing an item is handled by
            // OnMenuSetClicked.
            _quickSetButton.Click += new RoutedEventHandler(QuickSetButtonClicked);
            _quickSetButton.ContextMenu = _contextMenu;
            // The setters detach these handlers while writing the picker back, so that write does
            // not run the setter a second time.
            _datePickerFrom.SelectedDateChanged += OnSelectedDateFromChanged;
            _datePickerTo.SelectedDateChanged += OnSelectedDateToChanged;
            _datePickerFrom.SelectedDateFormat = DatePickerFormat.Long;
            _datePickerTo.SelectedDateFormat = DatePickerFormat.Long;
            // Checked and Unchecked both go to one handler, which tells the two boxes apart by
            // sender.
            _checkBoxFrom.Checked += CheckedChanged;
            _checkBoxFrom.Unchecked += CheckedChanged;
            _checkBoxTo.Checked += CheckedChanged;
            _checkBoxTo.Unchecked += CheckedChanged;
            // All eight items share one handler, which picks the range by comparing the sender
            // with each field.
            _menuToday.Click += OnMenuSetClicked;
            _menuYesterday.Click += OnMenuSetClicked;
            _menuThisWeek.Click += OnMenuSetClicked;
            _menuLastWeek.Click += OnMenuSetClicked;
            _menuThisMonth.Click += OnMenuSetClicked;
            _menuLastMonth.Click += OnMenuSetClicked;
            _menuThisQuarter.Click += OnMenuSetClicked;
            _menuLastQuarter.Click += OnMenuSetClicked;

            // Sew only arranges the parts, so it has to run after every field above is assigned.
            Sew();
        }

        /// <summary>
        /// Each row grid gets its check box in column 0 and its picker in column 1. The rows are
        /// stacked beside the button, and the header sits above them.
        /// </summary>
        private void Sew()
        {
            _gridFrom.Children.Add(_checkBoxFrom);
            _gridFrom.Children.Add(_datePickerFrom);
            Grid.SetColumn(_checkBoxFrom, 0);
            Grid.SetColumn(_datePickerFrom, 1);
            _gridTo.Children.Add(_checkBoxTo);
            _gridTo.Children.Add(_datePickerTo);
            Grid.SetColumn(_checkBoxTo, 0);
            Grid.SetColumn(_datePickerTo, 1);

            _dateStackPanel.Children.Add(_gridFrom);
            _dateStackPanel.Children.Add(_gridTo);
            _gridMain.Children.Add(_dateStackPanel);
            _gridMain.Children.Add(_quickSetButton);
            Grid.SetColumn(_dateStackPanel, 0);
            Grid.SetColumn(_quickSetButton, 1);

            _mainStackPanel.Children.Add(_textBlockHeader);
            _mainStackPanel.Children.Add(_gridMain);
            Content = _mainStackPanel;
        }

        #region Dependency Properties

        /// <summary>
        /// Bindings and styles skip the CLR setters, so the callbacks run the clamping and check box
        /// logic for them without SetValue, which would replace a one-way binding.
        /// </summary>
        public static readonly DependencyProperty IsDateToRequiredProperty = DependencyProperty.Register("IsDateToRequired", typeof (bool), typeof (IxledorDateRangeSelectionControl), new FrameworkPropertyMetadata(OnIsDateToRequiredChanged));

        /// <summary>
        /// Works like IsDateToRequiredProperty: the callback disables the From box and fills an
        /// empty From with today.
        /// </summary>
        public static readonly DependencyProperty IsDateFromRequiredProperty = DependencyProperty.Register("IsDateFromRequired", typeof(bool), typeof(IxledorDateRangeSelectionControl), new FrameworkPropertyMetadata(OnIsDateFromRequiredChanged));

        /// <summary>
        /// Has no change callback, so a binding on MaxDate only affects later assignments. Only the
        /// CLR setter pulls back an existing To date.
        /// </summary>
        public static readonly DependencyProperty MaxDateProperty = DependencyProperty.Register("MaxDate", typeof(DateTime?), typeof(IxledorDateRangeSelectionControl), new PropertyMetadata(null));

        public static readonly DependencyProperty MinDateProperty = DependencyProperty.Register("MinDate", typeof(DateTime?), typeof(IxledorDateRangeSelectionControl), new PropertyMetadata(null));

        /// <summary>
        /// The callback sends bound or styled values through the CLR setter, so they get the same
        /// clamping, picker sync and check box update.
        /// </summary>
        public static readonly DependencyProperty DateFromProperty = DependencyProperty.Register("DateFrom", typeof(DateTime?), typeof(IxledorDateRangeSelectionControl), new FrameworkPropertyMetadata(null, OnDateFromChanged));

        public static readonly DependencyProperty DateToProperty = DependencyProperty.Register("DateTo", typeof(DateTime?), typeof(IxledorDateRangeSelectionControl), new FrameworkPropertyMetadata(null, OnDateToChanged));

        /// <summary>
        /// Defaults to true, but a metadata default does not run the callback, so nothing is
        /// reordered until the value is set.
        /// </summary>
        public static readonly DependencyProperty KeepFromLessThanToProperty = DependencyProperty.Register("KeepFromLessThanTo", typeof(bool), typeof(IxledorDateRangeSelectionControl), new PropertyMetadata(true, OnKeepFromLessThanToChanged));

        /// <summary>
        /// Read each time DateTo is read, so changing it changes how an already stored date is
        /// returned without storing anything.
        /// </summary>
        public static readonly DependencyProperty EndDateToLastMinuteProperty = DependencyProperty.Register("EndDateToLastMinute", typeof(bool), typeof(IxledorDateRangeSelectionControl), new PropertyMetadata(true));

        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(IxledorDateRangeSelectionControl), new FrameworkPropertyMetadata());
        #endregion

        #region Public interface 

        public bool IsDateToRequired
        {
            get { return (bool)GetValue(IsDateToRequiredProperty); }
            // The setter disables the matching check box so a required end cannot be cleared. It
            // also fills an empty required date with today, so the required end always has a value.
            set
            {
                // When SetValue changes the value, the change callback has already run
                // ApplyIsDateToRequired. This second call repeats the same work and finds DateTo
                // no longer null.
                SetValue(IsDateToRequiredProperty, value);
                ApplyIsDateToRequired(value);
            }
        }

        public bool IsDateFromRequired
        {
            get { return (bool)GetValue(IsDateFromRequiredProperty); }
            set
            {
                SetValue(IsDateFromRequiredProperty, value);
                ApplyIsDateFromRequired(value);
            }
        }

        public DateTime? MaxDate
        {
            get { return (DateTime?)GetValue(MaxDateProperty); }
            set
            {
                SetValue(MaxDateProperty, value);

                // Pulls a later To back to the maximum only while the To box is disabled, which in
                // this class happens only through IsDateToRequired. The picker write reaches
                // DateTo through OnSelectedDateToChanged.
                if (value != null && !_checkBoxTo.IsEnabled && _datePickerTo.SelectedDate != null && _datePickerTo.SelectedDate > value)
                    _datePickerTo.SelectedDate = value;
            }
        }

        public DateTime? MinDate
        {
            get { return (DateTime?)GetValue(MinDateProperty); }
            set
            {
                SetValue(MinDateProperty, value);

                // For a required From this also fills an empty From with MinDate, not just a From
                // earlier than it.
                if (value != null && !_checkBoxFrom.IsEnabled && (_datePickerFrom.SelectedDate == null || _datePickerFrom.SelectedDate < value))
                    _datePickerFrom.SelectedDate = MinDate;
            }
        }

        public DateTime? DateFrom
        {
            get { return (DateTime?)GetValue(DateFromProperty); }
            set
            {
                // A null for a required end is dropped, and DateFrom keeps its previous value.
                if (IsDateFromRequired && value == null)
                    return;

                // Max is tested first, and the else means Min is only checked for values not above
                // Max. A null value passes both tests, because lifted comparisons with null are
                // false. Example: MinDate 2024-01-10 and value 2024-01-05 give 2024-01-10.
                if (MaxDate != null && value > MaxDate)
                    value = MaxDate;

                else if (MinDate != null && value < MinDate)
                    value = MinDate;

                // Outside a callback, SetValue fires OnDateFromChanged if the value changed. That
                // callback enters this setter again with the flag set, and the repeat stores the
                // same value, so no further change is raised.
                if (_isInChangeCallback)
                    SetCurrentValue(DateFromProperty, value);
                else
                    SetValue(DateFromProperty, value);

                // The picker is updated before the box is ticked, so the Checked handler already
                // sees a non-null DateFrom and neither opens the drop-down nor replaces the date
                // with today.
                if (_datePickerFrom.SelectedDate != value)
                {
                    _datePickerFrom.SelectedDateChanged -= OnSelectedDateFromChanged;
                    _datePickerFrom.SelectedDate = value;
                    _datePickerFrom.SelectedDateChanged += OnSelectedDateFromChanged;
                }

                // Any non-null assignment marks the check box as checked. The checked
                // handler then asks for a date only when DateFrom is still null.
                if (value != null && _checkBoxFrom.IsChecked == false)
                    _checkBoxFrom.IsChecked = true;
            }
        }

        public DateTime? DateTo
        {
            // While EndDateToLastMinute is set (the default) the getter returns the end of the chosen
            // day, e.g. 2024-03-05 becomes 23:59. The stored value keeps the picker's midnight time.
            get
            {
                var selectedDateTo = (DateTime?)GetValue(DateToProperty);
                if (selectedDateTo != null && EndDateToLastMinute)
                    return selectedDateTo.Value.Date.AddHours(23).AddMinutes(59);
                return selectedDateTo;
            }
            set
            {
                // Same rules as DateFrom. Clamping compares the picker's midnight value, not the
                // 23:59 that the getter returns.
                if (IsDateToRequired && value == null)
                    return;

                if (MaxDate != null && value > MaxDate)
                    value = MaxDate;

                else if (MinDate != null && value < MinDate)
                    value = MinDate;

                if (_isInChangeCallback)
                    SetCurrentValue(DateToProperty, value);
                else
                    SetValue(DateToProperty, value);

                // Detached for the same reason as in DateFrom: this write must not come back
                // through OnSelectedDateToChanged.
                if (_datePickerTo.SelectedDate != value)
                {
                    _datePickerTo.SelectedDateChanged -= OnSelectedDateToChanged;
                    _datePickerTo.SelectedDate = value;
                    _datePickerTo.SelectedDateChanged += OnSelectedDateToChanged;
                }

                if (value != null && _checkBoxTo.IsChecked == false)
                    _checkBoxTo.IsChecked = true;
            }
        }

        public bool KeepFromLessThanTo
        {
            get { return (bool)GetValue(KeepFromLessThanToProperty); }
            set
            {
                SetValue(KeepFromLessThanToProperty, value);
                // Runs the order check at once, because the change callback does not run when the
                // new value equals the old one.
                ApplyKeepFromLessThanTo(value);
            }
        }

        public bool EndDateToLastMinute
        {
            get { return (bool)GetValue(EndDateToLastMinuteProperty); }
            // No callback, so setting it does not rewrite DateTo; only later reads of DateTo
            // change.
            set { SetValue(EndDateToLastMinuteProperty, value); }
        }

        public Orientation Orientation
        {
            get { return (Orientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        #endregion

        #region Events

        /// <summary>
        /// Checking a box with no date opens its drop-down and sets today. Unchecking clears the
        /// picker, and that change reaches DateFrom or DateTo as null, which a required end drops.
        /// </summary>
        private void CheckedChanged(object sender, RoutedEventArgs e)
        {
            if (Equals(sender, _checkBoxFrom))
            {
                if (_checkBoxFrom.IsChecked == true)
                {
                    // Before the control is loaded, a tick does not open the drop-down or fill in
                    // a date.
                    if (IsLoaded && DateFrom == null)
                    {
                        _datePickerFrom.IsDropDownOpen = true;
                        DateFrom = DateTime.Today;
                    }
                }
                else _datePickerFrom.SelectedDate = null;
            }
            else if (Equals(sender, _checkBoxTo))
            {
                if (_checkBoxTo.IsChecked == true)
                {
                    // DateTo reads through the getter here, but only its null test matters, so the
                    // 23:59 adjustment makes no difference.
                    if (IsLoaded && DateTo == null)
                    {
                        _datePickerTo.IsDropDownOpen = true;
                        DateTo = DateTime.Today;
                    }
                }
                else _datePickerTo.SelectedDate = null;
            }
        }

        /// <summary>
        /// Each sender matches at most one item, so only one Set method runs even though the tests
        /// are split into three chains. Each Set writes the From picker and then the To picker, and
        /// the SelectedDateChanged handlers pass both through the clamping setters.
        /// </summary>
        private void OnMenuSetClicked(object sender, RoutedEventArgs e)
        {
            if (Equals(sender, _menuToday))
                SetToday();
            else if (Equals(sender, _menuYesterday))
                SetYesterday();
            else if (Equals(sender, _menuThisWeek))
                SetThisWeek();
            else if (Equals(sender, _menuLastWeek))
                SetLastWeek();

            if (Equals(sender, _menuThisMonth))
                SetThisMonth();
            else if (Equals(sender, _menuLastMonth))
                SetLastMonth();

            if (Equals(sender, _menuThisQuarter))
                SetThisQuarter();
            else if (Equals(sender, _menuLastQuarter))
                SetLastQuarter();

            // The boxes follow the pickers as they stand after the setters have clamped them.
            SetCheckedStates();
        }

        private void QuickSetButtonClicked(object sender, RoutedEventArgs e)
        {
            // Opening the menu directly lets a plain left click show the quick-set choices.
            _contextMenu.IsOpen = true;
        }

        private static void OnIsDateToRequiredChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((IxledorDateRangeSelectionControl) d).ApplyIsDateToRequired((bool)e.NewValue);
        }

        private static void OnIsDateFromRequiredChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((IxledorDateRangeSelectionControl) d).ApplyIsDateFromRequired((bool)e.NewValue);
        }

        /// <summary>
        /// The flag makes the setter store with SetCurrentValue, and it is cleared as soon as the
        /// setter returns.
        /// </summary>
        private static void OnDateFromChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (IxledorDateRangeSelectionControl) d;
            control._isInChangeCallback = true;
            control.DateFrom = (DateTime?)e.NewValue;
            control._isInChangeCallback = false;
        }

        private static void OnDateToChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (IxledorDateRangeSelectionControl) d;
            control._isInChangeCallback = true;
            control.DateTo = (DateTime?)e.NewValue;
            control._isInChangeCallback = false;
        }

        private static void OnKeepFromLessThanToChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((IxledorDateRangeSelectionControl)d).ApplyKeepFromLessThanTo((bool)e.NewValue);
        }

        /// <summary>
        /// A null from the picker reaches the setter too, where a required end drops it.
        /// </summary>
        private void OnSelectedDateToChanged(object sender, SelectionChangedEventArgs e)
        {
            DateTo = _datePickerTo.SelectedDate;
        }

        private void OnSelectedDateFromChanged(object sender, SelectionChangedEventArgs e)
        {
            DateFrom = _datePickerFrom.SelectedDate;
        }

        #endregion
        #region Extra Logic

        /// <summary>
        /// A disabled box cannot be unchecked by the user, so a required end cannot be cleared from
        /// the UI.
        /// </summary>
        private void ApplyIsDateToRequired(bool value)
        {
            _checkBoxTo.IsEnabled = !value;

            if (value && DateTo == null)
                DateTo = DateTime.Today;
        }

        private void ApplyIsDateFromRequired(bool value)
        {
            _checkBoxFrom.IsEnabled = !value;

            if (value && DateFrom == null)
                DateFrom = DateTime.Today;
        }

        /// <summary>
        /// Runs only from the KeepFromLessThanTo setter and its callback. When the order is wrong,
        /// DateFrom is moved and DateTo is never changed.
        /// </summary>
        private void ApplyKeepFromLessThanTo(bool value)
        {
            // DateTo holds 23:59 (unless EndDateToLastMinute is off), so it only differs from
            // DateFrom on the date. Moving From back to To's day sets From to DateTo's time.
            if (value && DateFrom != null && DateTo != null && DateFrom > DateTo)
                DateFrom = DateTo;
        }

        /// <summary>
        /// A box is ticked exactly when its picker holds a date. Ticking one with a date already
        /// set does not open the drop-down.
        /// </summary>
        private void SetCheckedStates()
        {
            _checkBoxFrom.IsChecked = _datePickerFrom.SelectedDate != null;
            _checkBoxTo.IsChecked = _datePickerTo.SelectedDate != null;
        }

        /// <summary>
        /// Both ends are the same day. With EndDateToLastMinute on, DateTo reads 23:59, so the
        /// range covers the whole day.
        /// </summary>
        private void SetToday()
        {
            _datePickerFrom.SelectedDate = DateTime.Today;
            _datePickerTo.SelectedDate = DateTime.Today;
        }

        private void SetYesterday()
        {
            _datePickerFrom.SelectedDate = DateTime.Today.AddDays(-1);
            _datePickerTo.SelectedDate = DateTime.Today.AddDays(-1);
        }

        /// <summary>
        /// Steps back month by month to the quarter's first month, moves back three months, then
        /// moves to day 1. Example: 2024-05-31 goes to 2024-04-30, then 2024-01-30, then
        /// 2024-01-01, and To is 2024-03-31. AddMonths may shorten the day, but the day is reset
        /// last, so this does no harm.
        /// </summary>
        private void SetLastQuarter()
        {
            var date = DateTime.Today;
            while (date.Month != 1 && date.Month != 4 && date.Month != 7 && date.Month != 10)
                date = date.AddMonths(-1);
            date = date.AddMonths(-3);
            date = date.AddDays(-(date.Day - 1));
            _datePickerFrom.SelectedDate = date;
            _datePickerTo.SelectedDate = date.AddMonths(3).AddDays(-1);
        }

        /// <summary>
        /// The same walk without the three-month step. Example: 2024-08-31 goes to 2024-07-31 and
        /// then 2024-07-01, and To is 2024-09-30.
        /// </summary>
        private void SetThisQuarter()
        {
            var date = DateTime.Today;
            while (date.Month != 1 && date.Month != 4 && date.Month != 7 && date.Month != 10)
                date = date.AddMonths(-1);
            date = date.AddDays(-(date.Day - 1));
            _datePickerFrom.SelectedDate = date;
            _datePickerTo.SelectedDate = date.AddMonths(3).AddDays(-1);
        }

        /// <summary>
        /// Subtracting the day number lands on the last day of the previous month, and the second
        /// step moves to its first day. Example: 2024-03-15 goes to 2024-02-29 and then 2024-02-01,
        /// and To is 2024-02-29.
        /// </summary>
        private void SetLastMonth()
        {
            var date = DateTime.Today;
            date = date.AddDays(-date.Day);
            date = date.AddDays(-(date.Day - 1));
            _datePickerFrom.SelectedDate = date;
            _datePickerTo.SelectedDate = date.AddMonths(1).AddDays(-1);
        }

        /// <summary>
        /// From is day 1 of the current month, and To is the day before day 1 of the next month.
        /// Example: 2024-02-10 gives 2024-02-01 to 2024-02-29.
        /// </summary>
        private void SetThisMonth()
        {
            var date = DateTime.Today;
            date = date.AddDays(-(date.Day - 1));
            _datePickerFrom.SelectedDate = date;
            _datePickerTo.SelectedDate = date.AddMonths(1).AddDays(-1);
        }

        /// <summary>
        /// Weeks run Monday to Sunday. Example: Sunday 2024-03-10 walks back to Monday 2024-03-04,
        /// which gives 2024-02-26 to 2024-03-03.
        /// </summary>
        private void SetLastWeek()
        {
            var date = DateTime.Today;
            while (date.DayOfWeek != DayOfWeek.Monday)
                date = date.AddDays(-1);
            _datePickerFrom.SelectedDate = date.AddDays(-7);
            _datePickerTo.SelectedDate = date.AddDays(-1);

        }

        /// <summary>
        /// On a Monday the loop does not run. Example: Sunday 2024-03-10 gives Monday 2024-03-04 to
        /// Sunday 2024-03-10.
        /// </summary>
        private void SetThisWeek()
        {
            var date = DateTime.Today;
            while (date.DayOfWeek != DayOfWeek.Monday)
                date = date.AddDays(-1);
            _datePickerFrom.SelectedDate = date;
            _datePickerTo.SelectedDate = date.AddDays(6);
        }
        #endregion
    }
}
