/*
 * Compares a bound date with a moment shifted from now by the Minutes through Years offsets;
 * non-DateTime values give false.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace Ixledor.Common.Wpf.CustomControls.Converters {
    /// <summary>
    /// Old and not used class!
    /// </summary>
    [Obsolete("Not in use and probably old")]
    public class TimeDifferenceConverter : MarkupExtension, IValueConverter  {
        #region Properties

        public int Minutes { get; set; }

        public int Hours { get; set; }

        public int Days { get; set; }

        public int Months { get; set; }

        public int Years { get; set; }

        public TimeDirection Direction { get; set; }
        #endregion


        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            var date = value as DateTime?;
            if (date == null) return false;

            // With GreaterThan and Days 2, only dates over two days ahead give true; any other
            // Direction subtracts the offsets and tests for dates over two days ago.
            if (Direction == TimeDirection.GreaterThan) {
                return date > TimeTarget;
            }

            return date < TimeTarget;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Recomputed from DateTime.Now on each read; AddMonths clamps the day, so 31 January plus
        /// one month lands on February's last day.
        /// </summary>
        private DateTime TimeTarget => (Direction == TimeDirection.GreaterThan)
            ? DateTime.Now.AddMinutes(Minutes).AddHours(Hours).AddDays(Days).AddMonths(Months).AddYears(Years)
            : DateTime.Now.AddMinutes(-Minutes).AddHours(-Hours).AddDays(-Days).AddMonths(-Months).AddYears(-Years);
    }
}
