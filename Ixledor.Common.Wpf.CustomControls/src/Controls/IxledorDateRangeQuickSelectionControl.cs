using System;
using System.Windows.Controls;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Wpf.CustomControls.Enums;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    /// <summary>
    /// A list of preset date ranges (today, this week, last month, ...). Choosing one sets FromDate
    /// and ToDate to it and raises DateRangeChanged; weeks start on FirstDayOfWeek.
    /// </summary>
    public class IxledorDateRangeQuickSelectionControl : ComboBox
    {
        public IxledorDateRangeQuickSelectionControl()
        {
            ItemsSource = Enum.GetValues(typeof(DateRangeOption));
        }

        public event EventHandler DateRangeChanged;

        public DayOfWeek FirstDayOfWeek { get; set; } = DayOfWeek.Monday;

        public DateTime? FromDate { get; private set; }

        public DateTime? ToDate { get; private set; }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);

            if (!(SelectedItem is DateRangeOption option))
                return;

            var today = DateTime.Today;
            var startOfWeek = DateTimeHelper.GetPreviousDayOfWeek(today, FirstDayOfWeek);

            switch (option)
            {
                case DateRangeOption.Today:
                    SetRange(today, today);
                    break;
                case DateRangeOption.Yesterday:
                    SetRange(today.AddDays(-1), today.AddDays(-1));
                    break;
                case DateRangeOption.ThisWeek:
                    SetRange(startOfWeek, startOfWeek.AddDays(6));
                    break;
                case DateRangeOption.LastWeek:
                    SetRange(startOfWeek.AddDays(-7), startOfWeek.AddDays(-1));
                    break;
                case DateRangeOption.ThisMonth:
                    SetRange(DateTimeHelper.StartOfMonth(today), DateTimeHelper.EndOfMonth(today));
                    break;
                case DateRangeOption.LastMonth:
                    SetRange(DateTimeHelper.StartOfPreviousMonth(today), DateTimeHelper.StartOfMonth(today).AddDays(-1));
                    break;
                case DateRangeOption.ThisQuarter:
                    SetRange(DateTimeHelper.StartOfQuarter(today), DateTimeHelper.EndOfQuarter(today));
                    break;
                case DateRangeOption.LastQuarter:
                    var lastQuarter = DateTimeHelper.StartOfQuarter(today).AddDays(-1);
                    SetRange(DateTimeHelper.StartOfQuarter(lastQuarter), lastQuarter);
                    break;
                case DateRangeOption.ThisYear:
                    SetRange(new DateTime(today.Year, 1, 1), new DateTime(today.Year, 12, 31));
                    break;
                case DateRangeOption.LastYear:
                    SetRange(new DateTime(today.Year - 1, 1, 1), new DateTime(today.Year - 1, 12, 31));
                    break;
            }
        }

        private void SetRange(DateTime fromDate, DateTime toDate)
        {
            FromDate = fromDate;
            ToDate = toDate;
            DateRangeChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
