/*
 * Code-behind that keeps a nullable DateTime in step with a XAML date picker and a time combo box.
 * A change in the date or time selection goes through SetFromControls, which writes DateTime only
 * when there is a date and a time that parses. A change of DateTime goes through SetFromDateTime,
 * which rewrites both controls while _isSettingControls blocks the reverse path.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Controls.CompositeControls
{
    /// <summary>
    /// Interaction logic for DateTimePickerControl.xaml
    /// </summary>
    public partial class DateTimePickerControl : UserControl
    {
        public DateTimePickerControl()
        {
            InitializeComponent();
            // Only SelectionChanged is handled on the combo box, so typed time text takes effect
            // at the next date or time selection.
            TheDatePicker.SelectedDateChanged += OnSelectedDateChanged;
            TheTimeCombo.SelectionChanged += OnTimeChanged;

        }

        #region Dependency Properties

        /// <summary>
        /// Not two-way by default. The callback keeps the controls in step even for binding updates
        /// that skip the CLR setter.
        /// </summary>
        public static readonly DependencyProperty DateTimeProperty = DependencyProperty.Register("DateTime", typeof(DateTime?),
            typeof(DateTimePickerControl), new FrameworkPropertyMetadata(OnDateTimeChanged));

        #endregion

        public DateTime? DateTime
        {
            get { return (DateTime?)GetValue(DateTimeProperty); }
            set
            {
                SetValue(DateTimeProperty, value);
                SetFromDateTime();
            }
        }

        private static void OnDateTimeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DateTimePickerControl) d).SetFromDateTime();
        }

        public static readonly DependencyProperty IsValidProperty = DependencyProperty.Register("IsValid", typeof(bool),
            typeof(DateTimePickerControl), new FrameworkPropertyMetadata());
        public bool IsValid
        {
            get { return (bool)GetValue(IsValidProperty); }
            private set { SetValue(IsValidProperty, value); }
        }

        /// <summary>
        /// Null when the combo text does not parse as a TimeSpan, for example empty text or "abc";
        /// "14:15" gives 14 h 15 min.
        /// </summary>
        private TimeSpan? Time {
            get
            {
                TimeSpan time;
                if (!TimeSpan.TryParse(TheTimeCombo.Text, out time))
                    return null;
                return time;
            }
        }

        private DateTime? Date
        {
            get { return TheDatePicker.SelectedDate; }
        }

        private void OnTimeChanged(object sender, SelectionChangedEventArgs e)
        {
            SetFromControls();
        }

        private void OnSelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            SetFromControls();
        }

        private void SetFromControls()
        {
            // The date picker's change while SetFromDateTime writes the controls would put the
            // old time back into DateTime.
            if (_isSettingControls)
                return;

            // A missing date or an unparseable time leaves DateTime as it was rather than clearing
            // it. SetCurrentValue keeps any binding, and the change callback then rewrites the
            // controls, so typed "9:05" comes back as "09:05".
            if (Date != null && Time != null)
                SetCurrentValue(DateTimeProperty, Date.Value.Date + Time.Value);
        }

        /// <summary>
        /// Writes the picker's date and the time text from DateTime; both are cleared when
        /// DateTime is null.
        /// </summary>
        private void SetFromDateTime()
        {
            _isSettingControls = true;

            if (DateTime == null)
            {
                TheDatePicker.SelectedDate = null;
                TheTimeCombo.Text = null;
            }
            else
            {
                DateTime dt = DateTime.Value;
                TheDatePicker.SelectedDate = dt.Date;
                // Two digits each for hours and minutes, with seconds dropped. A value of 07:05:30
                // shows as 07:05, and the next SetFromControls parses that back as 07:05:00.
                TheTimeCombo.Text = $"{dt.Hour:00}:{dt.Minute:00}";
            }

            _isSettingControls = false;
        }

        private bool _isSettingControls;
    }
}
